/*
 * An LED indicator control binds to one SDK variable through an observer and turns the incoming
 * integer code into a lamp colour and a flash state. It paints a round or rectangular lamp, with
 * an optional gradient and an optional border. InitializeControl registers the observer once.
 * OnUpdate moves each callback to the UI thread, and DoOnUpdate decodes the value and validity
 * into colours and starts or stops the timer. The timer then switches the painted colours between
 * the saved decoded colours and gray. m_Color and m_CenterColor are what gets painted, while
 * m_CurrentColor and m_CurrentCenterColor keep the decoded colours for the timer to restore.
 */
#region System

using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

#region CW

using CWGenericSDKModule;
using CWGuiControls;
using DTMCommon;

#endregion

namespace IXVIVEX
{
	[ComVisible(false)]
	public class CtrlLED : UserControl, IBaseVariableManager , IXPObserverCallback, IBaseVariable
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Timer m_Timer = null;

		/// <summary>
		/// Painted colours: DrawLED puts m_Color at the gradient centre and m_CenterColor at the
		/// outline. Flashing overwrites these two on every tick.
		/// </summary>
		private Color m_Color = Color.FromArgb(200,200,200);
		private Color m_CenterColor = Color.FromArgb(160,160,160);
		/// <summary>
		/// Last decoded colours, set at the end of DoOnUpdate; the timer copies them back into
		/// m_Color/m_CenterColor on its "on" phases.
		/// </summary>
		private Color m_CurrentColor = Color.FromArgb(200,200,200);
		private Color m_CurrentCenterColor = Color.FromArgb(160,160,160);
		private bool m_FlashFlag = false;
		/// <summary>
		/// 0 selects a simple blink at 400 ms per tick; 1 selects the 8-step pattern at 200 ms per
		/// tick (see m_Timer_Tick).
		/// </summary>
		private int m_FlashMode = 0;
		private int m_FlashCount = 0;
		/// <summary>
		/// True while gray is being painted; together with m_GrayTransparent it makes OnPaint draw
		/// nothing.
		/// </summary>
		private bool m_ColorGray = true;

		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;

		private string m_SDKVariable = string.Empty;
		private int m_Value = 0;
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
		private int m_SDKVariableId = 0;
		private bool m_Valid = true;
		private bool m_GrayTransparent = false;
		private bool m_Rectangular = false;
		private bool m_DrawBorder = true;
		private bool m_UseValidity = true;
		/// <summary>
		/// When nonzero, any nonzero incoming value is replaced by this whole code, so colour and
		/// flash bits from the variable itself are not used.
		/// </summary>
		private int m_FixColor = 0;
		private bool m_GradientFill = true;


		public CtrlLED()
		{
			InitializeComponent();

			// Opaque plus WS_EX_TRANSPARENT and a transparent BackColor leave background painting
			// to the parent, so only the lamp shape covers it.
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			SetStyle(ControlStyles.Opaque,true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.DoubleBuffer,true);
			BackColor = Color.Transparent;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{

				if (components != null) components.Dispose();

				if (m_Timer!= null)
				{
					m_Timer.Dispose();
					m_Timer = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			//
			// CtrlLED
			//
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "CtrlLED1";
		}
		


		#region Zeichne-Routine
		private void DrawLED(Graphics graphic)
		{
			Rectangle ARect;
			// For the round lamp the shorter side sets the size, so the circle always fits.
			int ww = Width, wh = Height, size = 0, wo = 0, wb = 0;
			Pen pen;

			if (m_Rectangular)
			{
				// One pixel is taken off each side so that DrawRectangle's border stays inside the
				// client area.
				ARect = new Rectangle(0, 0, (ww - 1), (wh - 1));
			}
			else
			{
				if (ww > wh)
				{
					size = wh;
				}
				else
				{
					size = ww;
				}

				// Example: 100x60 gives size 60, wo = 56, wb = 1, so the ellipse box is (1,1) with
				// width and height 55, leaving a small margin all round.
				wo = (int)(0.94 * size);
				wb = (int)(0.03 * size);

				ARect = new Rectangle(0, 0, (wo - 1), (wo - 1));
				ARect.Offset(wb, wb);
			}

			// A disabled control fills the shape with BackColor instead of the lamp colour; the
			// border is still drawn below.
			if (Enabled)
			{
				if (m_GradientFill)
				{
					GraphicsPath path = new GraphicsPath();
					PathGradientBrush brush = null;

					if (m_Rectangular)
					{
						path.AddRectangle(ARect);
					}
					else
					{
						path.AddEllipse(ARect);
					}
					brush = new PathGradientBrush(path);
					// Colour runs from m_Color at CenterPoint out to m_CenterColor along the
					// outline.
					brush.SurroundColors = new Color[] { m_CenterColor };
					brush.CenterColor = m_Color;
					if (m_Rectangular)
					{
						// Integer division: a 25x15 rectangle centres at (12,7).
						brush.CenterPoint = new PointF(ww / 2, wh / 2);
					}
					else
					{
						brush.CenterPoint = new PointF(wb + wo / 2, wb + wo / 2);
					}
					// A bell-shaped falloff with full centre colour at the focus gives the lamp a
					// rounded, lit look.
					brush.SetSigmaBellShape(1.0F);
					graphic.FillPath(brush, path);
					brush.Dispose();
					brush = null;
					path.Dispose();
					path = null;
				}
				else
				{
					Brush brush;

					brush = new SolidBrush(m_Color);
					if (m_Rectangular)
					{
						graphic.FillRectangle(brush, ARect);
					}
					else
					{
						graphic.FillEllipse(brush, ARect);
					}
					brush.Dispose();
					brush = null;
				}
			}
			else
			{
				Brush brush;
				brush = new SolidBrush(this.BackColor);
				if (m_Rectangular)
				{
					graphic.FillRectangle(brush, ARect);
				}
				else
				{
					graphic.FillEllipse(brush, ARect);
				}
				brush.Dispose();
				brush = null;
			}
			// The border is drawn last, in black, on the same rectangle, so it sits on top of the
			// fill.
			if (m_DrawBorder)
			{
				pen = new Pen(Color.Black);

				if (m_Rectangular)
				{
					graphic.DrawRectangle(pen, ARect);
				}
				else
				{
					graphic.DrawEllipse(pen, ARect);
				}
				pen.Dispose();
				pen = null;
			}
		}
		#endregion
		#region WS_EX_TRANSPARENT

		//***************************************
		//// Fensterstil für Transparenz setzen
		//***************************************
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT
				return cp;
			}
		}
		#endregion
		#region Paint
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;

			// Wenn Farbe nicht grau ist, wird diese gezeichnet
			if (!((m_ColorGray) && (m_GrayTransparent)))
			{
				DrawLED(graphics);
			}
			// The base call still raises the Paint event even when the lamp itself is skipped.
			base.OnPaint (e);
		}
		#endregion
		#region IBaseVariableManager.InitializeControl
		void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, CWGuiControls.IBaseDisplayManager displaymanager, CWGuiControls.IBaseVariableWriter variablewriter)
		{
			// Only the first call takes effect; later calls with other managers are ignored.
			if (m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;
				m_VariableWriter = variablewriter;

				// Without a variable name no observer is registered and the lamp stays in its
				// initial gray.
				if (m_SDKVariable != string.Empty)
				{
					// The id is the component key and is also given to the observer, which passes
					// it back as iVariable.
					m_SDKVariableId = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
					m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, new SDKTYPELIBLib.enumSDKStdAttributeObserver[] { SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE }));
				}
			}
		}
		#endregion
		#region IBaseVariableManager.Lock, Unlock
		/// <summary>
		/// Lock and Unlock do nothing for this control.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
		}

		void IBaseVariableManager.Unlock()
		{
		}
		#endregion
		#region IXPObserverCallback.OnUpdate
		delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
		void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Callbacks can come from a non-UI thread; BeginInvoke queues DoOnUpdate on the UI
			// thread without waiting.
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			bool updated = false;
			int vTemp = 0;

			switch (enObserver)
			{
					// SDK-Variable verwenden
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE :
					// Only a changed value triggers a redraw. A value that Convert.ToInt32 cannot
					// convert throws here. Example: FixColor = 2 and value 7 gives vTemp 2, while
					// value 0 gives vTemp 0.
					if (m_Value != Convert.ToInt32(newValue))
					{
						m_Value = Convert.ToInt32(newValue);
						if ((m_FixColor != 0) && (m_Value != 0))
						{
							vTemp = m_FixColor;
						}
						else
						{
							vTemp = m_Value;
						}
						updated = true;
					}
					break;

				// Valitidaet-Variable verwenden
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE :
					// Validity arrives as a boxed bool. Any other type throws here. The lamp is
					// redrawn from the current value.
					m_Valid = (bool)newValue;
					vTemp = ((m_FixColor != 0) && (m_Value != 0)) ? m_FixColor : m_Value;
					updated = true;
					break;
			}
			if (updated)
			{
				// An invalid state with UseValidity on forces plain gray without flashing,
				// whatever the value.
				if (m_Valid || !m_UseValidity)
				{
					m_FlashMode = (( vTemp & DTMConsts.CLECCOLOR_FLASH_MODE1) == 0) ? 0 : 1;
					m_FlashFlag = ((vTemp & DTMConsts.CLECCOLOR_FLASH) != 0);
					m_ColorGray = false;
					// Any colour code not listed, including unexpected ones, falls to red.
					switch ( vTemp & DTMConsts.CLECCOLOR_COLOR)
					{
						case DTMConsts.CLECCOLOR_GRAY :
							m_ColorGray = true;
							m_Color = Color.FromArgb(220,220,220);
							m_CenterColor = Color.FromArgb(160,160,160);
							// Gray never flashes, even when the flash bit is set.
							m_FlashFlag = false;
							break;
						case DTMConsts.CLECCOLOR_YELLOW :
							m_Color = Color.FromArgb(230,230,000);
							m_CenterColor = Color.FromArgb(175,175,0);
							break;
						case DTMConsts.CLECCOLOR_GREEN :
							m_Color = Color.FromArgb(000,255,0);
							m_CenterColor = Color.FromArgb(0,175,0);
							break;
						case DTMConsts.CLECCOLOR_BLUE :
							m_Color = Color.FromArgb(80,80,255);
							m_CenterColor = Color.FromArgb(20,20,200);
							break;
						case DTMConsts.CLECCOLOR_WHITE :
							m_Color = Color.FromArgb(255,255,255);
							m_CenterColor = Color.FromArgb(200,200,200);
							break;
						default :
							m_Color = Color.FromArgb(255,0,0);
							m_CenterColor = Color.FromArgb(140,0,0);
							break;
					}
				}
				else
				{
					m_ColorGray = true;
					m_FlashFlag = false;
					m_Color = Color.FromArgb(200,200,200);
					m_CenterColor = Color.FromArgb(160,160,160);
				}

				// Resetting the counter makes every new state start its flash pattern from the
				// first step.
				m_FlashCount = 0;
				if (m_FlashFlag)
				{
					if (m_Timer == null)
					{
						m_Timer = new Timer();
						m_Timer.Tick += new EventHandler(this.m_Timer_Tick);
					}
					// Mode 0 ticks every 400 ms and mode 1 every 200 ms.
					if (m_FlashMode == 0)
					{
						m_Timer.Interval = 400;
					}
					else
					{
						m_Timer.Interval = 200;
					}
					m_Timer.Enabled = true;
				}
				else if (m_Timer != null)
				{
					m_Timer.Enabled = false;
				}
				// OnPaint draws nothing in this state, so the parent must repaint the area or the
				// old lamp pixels would stay visible.
				if ((m_ColorGray) && (m_GrayTransparent) && (Parent != null))
				{
					Parent.Invalidate(this.Bounds, true);
				}
				// In the invalid branch these become gray as well, so any later "on" phase also
				// shows gray.
				m_CurrentColor = m_Color;
				m_CurrentCenterColor = m_CenterColor;
				// dann zeichnen
				this.Invalidate();
			}
		}
		#endregion
		#region IXPObserverCallback.ValidateVariable
		/// <summary>
		/// Always returns false.
		/// </summary>
		public bool ValidateVariable()
		{
			// can be used to manully validate variables

			return false;
		}
		#endregion
		#region IXPElementBindable members
		/// <summary>
		/// Read only in InitializeControl; changing it afterwards does not re-register the
		/// observer.
		/// </summary>
		public string VariableName
		{
			get
			{
				return m_SDKVariable;
			}
			set
			{
				m_SDKVariable = value;
			}
		}
		public SDKTYPELIBLib.enumSDKAccessType AccessType
		{
			get
			{
				return m_SDKAccessType;
			}
			set
			{
				m_SDKAccessType = value;
			}
		}
		/// <summary>
		/// ShowStatus, LabelUsage and AutoWrite return fixed values, and their setters discard the
		/// value.
		/// </summary>
		public bool ShowStatus
		{
			get
			{
				// only support interface IXPElementBindable here, do set/get functionality
				return false;
			}
			set
			{
			}
		}
		public enumSDKLabelUsage LabelUsage
		{
			get
			{
				// only support interface IXPElementBindable here, do set/get functionality
				return enumSDKLabelUsage.None;
			}
			set
			{
			}
		}
		public bool AutoWrite
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		#endregion
		#region IBaseVariable members
		/// <summary>
		/// Returns true without writing anything.
		/// </summary>
		public bool WriteValue()
		{
			// handle only inputs here

			return true;
		}
		public bool UseValidity
		{
			get
			{
				return m_UseValidity;
			}
			set
			{
				m_UseValidity = value;
			}
		}
		public bool DiscardUnsavedChanges()
		{
			return false;
		}
		#endregion
		#region Methods
		/// <summary>
		/// GetValue and SetValue do nothing and always report failure.
		/// </summary>
		public bool GetValue(ref object value)
		{
			// only support interface Search here, do get functionality set/get functionality

			return false;
		}
		public bool SetValue(object value)
		{
			// only support interface Search here, do set/get functionality

			return false;
		}
		#endregion

		#region LED-specific properties
		///*****************************************
		/// Fuer Fix gruen besondere Farbe gruen
		/// <summary>
		/// Fixed output color
		/// </summary>
		public CtrlLEDColor FixColor
		{
			// Used only on the next value or state update; setting it does not repaint the
			// control.
			set 
			{
				m_FixColor = (int)value;
			}
			get 
			{
				return (CtrlLEDColor)m_FixColor;
			}
		}

		/// <summary>
		/// LED colours (DTMConsts.CLECCOLOR_*); Gray (0) as FixColor means no fixed colour.
		/// </summary>
		public enum CtrlLEDColor
		{
			Gray = 0,
			Yellow = 1,
			Green = 2,
			Blue = 3,
			White = 4,
			Red = 5
		}

		///*****************************************
		// FALSE Ausschalten bei Grau
		/// <summary>
		/// FALSE Ausschalten bei Grau
		/// </summary>
		public bool GrayTransparent
		{
			set
			{
				m_GrayTransparent = value;
			}
			get
			{
				return m_GrayTransparent;
			}
		}

		///*****************************************
		// ECKIG
		/// <summary>
		/// ECKIG
		/// </summary>
		public bool Rectangular
		{
			set 
			{
				m_Rectangular = value;
			}
			get 
			{
				return(m_Rectangular);
			}
		}

		///*****************************************
		// Border
		/// <summary>
		/// Border
		/// </summary>
		public bool DrawBorder
		{
			set 
			{
				m_DrawBorder = value;
			}
			get 
			{
				return (m_DrawBorder);
			}
		}

		///*****************************************
		// Gradient Fill (Gefuellter Ball)
		/// <summary>
		/// Gradient Fill (Farbverlauffläche statt Farbe)
		/// </summary>
		public bool GradientFill
		{
			set
			{
				m_GradientFill = value;
			}
			get
			{
				return m_GradientFill;
			}
		}
		#endregion

		#region m_Timer_Tick
		/// <summary>
		/// Mode 0: the counter alternates 1,0,…, so the lamp is off on one tick and on the next, an
		/// 800 ms period. Mode 1: counts 1 and 3 are off, and 2, 4 and 0 are on. Counts 5–7 change
		/// nothing, so each cycle shows two short 200 ms off blinks, then stays on for about 1 s.
		/// </summary>
		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			bool showOn = true;
			bool changed = false;

			if (m_FlashMode == 0)
			{
				// 400 msec
				m_FlashCount = ++m_FlashCount % 2;
				showOn = ((m_FlashCount) == 0) ? true : false;
				changed = true;
			}
			else
			{
				m_FlashCount = ++m_FlashCount % 8;
				switch (m_FlashCount)
				{
					case 0 :
					case 2 :
					case 4 :
						showOn = true;
						changed = true;
						break;
					case 1 :
					case 3 :
						showOn = false;
						changed = true;
						break;
					default :
						break;
				}
			}

			// sichtbar
			if (changed)
			{
				if (!showOn)
				{
					m_Color = Color.FromArgb(200,200,200);
					m_CenterColor = Color.FromArgb(160,160,160);
					m_ColorGray = true;
				}
				else
				{
					m_Color = m_CurrentColor;
					m_CenterColor = m_CurrentCenterColor;
					m_ColorGray = false;
				}
				// As in DoOnUpdate, the parent has to repaint when the gray phase makes the lamp
				// invisible.
				if ((m_ColorGray) && (m_GrayTransparent) && (Parent != null))
				{
					Parent.Invalidate(this.Bounds, true);
				}
				// dann zeichnen
				this.Invalidate();
			}
		}
		#endregion
	} // LED
}
