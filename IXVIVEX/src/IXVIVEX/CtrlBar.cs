/*
 * Shows one SDK variable as a horizontally shaded bar whose colour follows the variable's value,
 * with an optional border and up to four vertical divider lines. InitializeControl registers a
 * single observer for the value and state attributes, but only when a variable name has been set.
 * The observer's OnUpdate callbacks are moved to the UI thread and handled by DoOnUpdate, which
 * turns the value into a colour pair and requests a repaint. OnPaint then calls DrawBar, which
 * reads the shared fields m_Color, m_CenterColor, m_ColorGray, m_GrayTransparent and m_BarPos. The
 * value read and write members of the variable interface return fixed results.
 */
namespace IXVIVEX
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using CWGuiControls;
	using CWGenericSDKModule;
	using SDKTYPELIBLib;
	using DTMCommon;

	/// <summary>
	/// Summary description for CtrlBar.
	/// </summary>
	[ComVisible(false)]

	public class CtrlBar : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback, IBaseVariable
	{
	   private System.ComponentModel.Container components = null;
	 /// <summary>
	 /// Ending colour of the gradient drawn by DrawBar; m_CenterColor is its starting colour.
	 /// DoOnUpdate replaces both on every value or state change.
	 /// </summary>
	 private Color m_Color = Color.FromArgb(200, 200, 200);
   private Color m_CenterColor = Color.FromArgb(160, 160, 160);
   private Color m_CurrentColor = Color.FromArgb(200, 200, 200);
   private Color m_CurrentCenterColor = Color.FromArgb(160, 160, 160);
   /// <summary>
   /// True while the bar shows gray. That happens for a gray colour code, or for an invalid state
   /// while validity is used. Together with m_GrayTransparent it lets DrawBar skip the fill.
   /// </summary>
   private bool m_ColorGray = true;
   private IXPComponentManager m_ComponentManager = null;
   private IBaseDisplayManager m_DisplayManager = null;
   private IBaseVariableWriter m_VariableWriter = null;
   private string  m_SDKVariable = "";
   private int m_Value = 0; 
   private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_READ;
   private int m_SDKVariableId = 0;
   private bool m_Valid = true;
   private bool m_GrayTransparent = false;
   private bool m_DrawBorder = true;
   private bool m_UseValidity = true;
   /// <summary>
   /// When non-zero, it replaces every non-zero value as the colour code in DoOnUpdate. A value of
   /// zero still selects the colour by m_Value.
   /// </summary>
   private int m_FixColor = 0;
   /// <summary>
   /// X positions of up to four vertical lines. DrawBar skips entries that are zero or negative,
   /// and SetBarPos ignores indices outside 0 to 3.
   /// </summary>
   private int[] m_BarPos = new int[4];

		public CtrlBar()
		{
			InitializeComponent();
		  SetStyle(ControlStyles.SupportsTransparentBackColor,true);
      // Opaque stops the background from being painted before OnPaint. Together with
      // WS_EX_TRANSPARENT in CreateParams, the parent shows through wherever DrawBar leaves the
      // area unfilled.
      SetStyle(ControlStyles.Opaque, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
      // Overrides the Control colour set by InitializeComponent. The SupportsTransparentBackColor
      // style set above is required for WinForms to accept a transparent BackColor.
      this.BackColor = Color.Transparent;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "CtrlLED1";
		}
		#endregion

    /// <summary>
    /// Paints the bar in this order: the fill, then the black border, then the divider lines. The
    /// fill is a gradient when the control is enabled and plain BackColor when it is disabled.
    /// </summary>
    private void DrawBar(Graphics graphic)
    {
      Rectangle rect;
      int width  = this.Width;
      int height = this.Height;
      int i      = 0;

      // One pixel is taken off each side because DrawRectangle draws one pixel past the given
      // size. A 100x20 control gives a 99x19 rectangle whose outline still fits inside.
      rect = new Rectangle(0,0,width - 1,height - 1);

      // The fill is skipped only when both m_ColorGray and m_GrayTransparent are true. For
      // example, after an invalid state with GrayTransparent set, the area stays unpainted and the
      // parent is visible.
      if ((m_ColorGray == false) || (m_GrayTransparent == false))
      {
        if (this.Enabled)
        {
          System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
          System.Drawing.Drawing2D.LinearGradientBrush brush = null;

          path.AddRectangle(rect);

          brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                                   rect,
                                                                   m_CenterColor,
                                                                   m_Color,
                                                                   0.0F);
          // A sigma bell shape with focus 1 places the full ending colour m_Color at the right
          // edge. It falls off along a bell curve toward m_CenterColor on the left.
          brush.SetSigmaBellShape(1F,1F);
          graphic.FillPath(brush,path);
          brush.Dispose();
          brush = null;

          path.Dispose();
          path = null;
        }
        else
        {
          System.Drawing.Brush brush = null;

          brush    = new SolidBrush(BackColor);                            
          graphic.FillRectangle(brush,rect);
          brush.Dispose();
          brush = null;
        }
      }
      Pen ColorPen = new Pen(Color.Black);

      if (m_DrawBorder)
      {
        graphic.DrawRectangle(ColorPen,rect);
      }

      for (i = 0; i < m_BarPos.Length; i++)
      {
        if (m_BarPos[i] > 0)
        {
          // Divider lines span the full control height, unlike the border rectangle, which is one
          // pixel shorter.
          graphic.DrawLine(ColorPen, m_BarPos[i], 0, m_BarPos[i], this.Height);
        }
      }

      ColorPen.Dispose();
      ColorPen = null;
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        cp.ExStyle |= 0x00000020; // WS_EX_TRANSPARENT
        return cp;      // Turn on WS_EX_TRANSPARENT
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {    
      Graphics graphic = e.Graphics;

      // DrawBar runs before base.OnPaint, so any Paint event handlers draw on top of the bar.
      DrawBar(graphic);

      base.OnPaint(e);
    }

    /// <summary>
    /// Signature used to queue DoOnUpdate onto the UI thread through BeginInvoke.
    /// </summary>
    private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);


    void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
    {
      // Only the first call stores the managers; later calls are ignored because
      // m_ComponentManager is no longer null. With an empty VariableName nothing is observed, and
      // the bar keeps its initial gray colours.
      if (m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager   = displaymanager;
        m_VariableWriter   = variablewriter;
        if (m_SDKVariable != "")
        {
          // The observer is registered under the string form of a new id from GetNextId. It is
          // given this control and both the value and state attributes.
          m_SDKVariableId  = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
          componentmanager.AddComponent(m_SDKVariableId.ToString(),
                 new CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId,
                                      enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE,
                                      enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE));
        }
      }
    }

    void IBaseVariableManager.Lock()
    {

    }

    void IBaseVariableManager.Unlock()
    {

    }

    /// <summary>
    /// Runs on the UI thread. It updates m_Value or m_Valid, chooses a colour code, maps that code
    /// to a colour pair, and then either invalidates itself or asks the parent to repaint.
    /// </summary>
    private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
    {
      bool change = false;
      int newcolor = 0;

      switch (enObserver)
      {
        case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE: 
          // An equal value leaves change false, so nothing is recomputed or repainted.
          // Convert.ToInt32 accepts any convertible boxed type.
          if (m_Value != Convert.ToInt32(newValue))
          {
            m_Value = Convert.ToInt32(newValue);
    
            if (m_SDKVariable == "DeviceYellowLED") 
            {
              m_FixColor = m_FixColor;
            }

            // Example: with FixColor holding the yellow code, a value of 0 stays 0, while 5 or any
            // other non-zero value becomes the yellow code. The variable then only switches
            // between the zero colour and the fixed colour.
            if ((m_FixColor != 0) && (m_Value != 0))
            {
               newcolor = m_FixColor;
            }
            else
            {
               newcolor = m_Value;
            }

            change = true;
          }
          break;
        case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE: 
          // A validity update redraws the bar from the current value.
          m_Valid  = (bool)newValue;
          newcolor = ((m_FixColor != 0) && (m_Value != 0)) ? m_FixColor : m_Value;
          change = true;
          break;
      }
    
      if (change)
      {   
			  // With UseValidity off, the state is ignored and the value colour is always shown.
			  // Otherwise an invalid state forces the gray pair set in the else branch.
			  if (m_Valid || !m_UseValidity)
			  {
			    m_ColorGray = false;

			    // Only the bits under the CLECCOLOR_COLOR mask select the colour. Any masked code
			    // not listed below falls through to the red default.
			    switch (newcolor & DTMConsts.CLECCOLOR_COLOR)
          {
            case DTMConsts.CLECCOLOR_GRAY: 
              // Apart from the invalid branch below, gray is the only colour that sets
              // m_ColorGray. So only gray can leave the bar unfilled when GrayTransparent is on.
              m_ColorGray = true;
              m_Color = Color.FromArgb(220, 220, 220);
              m_CenterColor = Color.FromArgb(160, 160, 160);
              break;
	          case DTMConsts.CLECCOLOR_YELLOW : 
				      m_Color = Color.FromArgb(230, 230, 0);
              m_CenterColor = Color.FromArgb(175, 175, 0);
	            break;
	          case DTMConsts.CLECCOLOR_GREEN : 
				      m_Color = Color.FromArgb(0, 255, 0);
              m_CenterColor = Color.FromArgb(0, 175, 0);
	            break;	
	          case DTMConsts.CLECCOLOR_BLUE : 
				      m_Color = Color.FromArgb(80, 80, 255);
              m_CenterColor = Color.FromArgb(20, 20, 200);
	            break;	
	          case DTMConsts.CLECCOLOR_WHITE : 
				      m_Color = Color.FromArgb(255, 255, 255);
              m_CenterColor = Color.FromArgb(200, 200, 200);
	            break;	
	          default : 
			        m_Color = Color.FromArgb(255, 0, 0);
              m_CenterColor = Color.FromArgb(140, 0, 0);
	            break;
	        }
	      }
	      else
	      {
          m_ColorGray = true;
		      m_Color = Color.FromArgb(200, 200, 200);
          m_CenterColor = Color.FromArgb(160, 160, 160);
	      }

        // A transparent gray bar is not filled, so the parent must repaint this control's bounds
        // and children to clear the old colour. Without a parent, the control falls back to
        // invalidating itself.
        if ((m_ColorGray && m_GrayTransparent) && (this.Parent != null))
        {
          this.Parent.Invalidate(this.Bounds, true);
        }
        else
        {
          m_CurrentColor = m_Color;
          m_CurrentCenterColor = m_CenterColor;
          Invalidate();
        }
      }
    }

    void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      // Updates that arrive after disposal are dropped. Calls from another thread are queued with
      // BeginInvoke, which returns without waiting; calls already on the UI thread run DoOnUpdate
      // directly.
      if (!IsDisposed)
      {
        if (InvokeRequired)
        {
          object[] @params = new object[3];
          @params[0] = iVariable;
          @params[1] = enObserver;
          @params[2] = newValue;
          BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), @params);
        }
        else
        {
          DoOnUpdate(iVariable, enObserver, newValue);
        }
      }
    }

    public bool ValidateVariable()
    {
      return false;
    }



    /// IBaseVariable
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

    public enumSDKAccessType AccessType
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
    /// ShowStatus, LabelUsage and AutoWrite ignore assignments and always return the same values.
    /// </summary>
    public bool ShowStatus
    {
      get
      {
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

    public bool WriteValue()
    {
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

    public bool GetValue(ref object value)
    {
      return false;
    }

    public bool SetValue(object value)
    {
      return false;
    }

    public void SetBarPos(int index, int value)
    {
      // An index outside the array is ignored without an error. A value of zero or less hides that
      // line, because DrawBar skips it.
      if ((index >= 0) && (index < m_BarPos.Length))
      {
        m_BarPos[index] = value;
        Invalidate();
      }
    }

    public int FixColor
    {
      get
      {
        return m_FixColor;
      }
      // No repaint is requested here. The new code is first used when the next value or state
      // update recomputes the colour.
      set
      {
       m_FixColor = value;
      }
    }

    public bool GrayTransparent
    { 
      get
      {
        return m_GrayTransparent;
      }
      // No repaint is requested here. DrawBar reads the flag at the next paint, and DoOnUpdate
      // reads it at the next change.
      set
      {
       m_GrayTransparent = value;
      }
    }

    public bool DrawBorder
    { 
      get
      {
        return  m_DrawBorder;
      }
      set
      {
        m_DrawBorder = value;
      }
    }
	}
}
