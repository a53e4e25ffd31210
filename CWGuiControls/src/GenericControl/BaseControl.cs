/*
 * Collects value and label controls per SDK variable, together with label-observer delegates, and
 * hands them all to the component manager when InitializeControl supplies one. That call, and Lock
 * and Unlock, are then passed on to direct child controls that implement IBaseVariableManager.
 * Label callbacks are moved to the UI thread and sent on to the stored delegates. When ShowBorder
 * is set, the window procedure reserves a one-pixel non-client ring and draws a black frame in it,
 * and each resize forces the frame to be recalculated. Add calls must come before
 * InitializeControl, because only that method registers the lists.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGenericSDKModule;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Derived controls can override IsSizeable and OnInitialised. OnInitialised runs at the very
	/// end of InitializeControl, after the managers are stored and every direct child has been
	/// initialised.
	/// </summary>
	[ComVisible(false)]
	public class BaseControl : System.Windows.Forms.UserControl, IXPLabelModuleObserverCallback, IBaseVariableManager, IBaseTooltip
	{
		//delegate to get notified of the label observer changes
		public delegate void OnLabelUpdateDelegate(string variablename, string label);

		/// <summary>
		/// Pixels taken from each side of the client rectangle when ShowBorder is set.
		/// PaintNonClientArea draws a pen of the same width in that ring.
		/// </summary>
		private const int CBORDERWIDTH = 1;
		#region winapi declarations
		/// <summary>
		/// Four ints in Win32 RECT order, so Marshal can copy this struct straight to and from the
		/// memory that lParam points to.
		/// </summary>
		private struct WinAPI_RECT
		{
			public int Left;
			public int Top; 
			public int Right; 
			public int Bottom; 
		} 
		/// <summary>
		/// Matches the layout passed when wParam is 1. Only rgrc0 is changed; the other rectangles
		/// and the pointer are written back with the values the system supplied.
		/// </summary>
		private struct WinAPI_NCCALCSIZE_PARAMS
		{
			public WinAPI_RECT rgrc0;
			public WinAPI_RECT rgrc1;
			public WinAPI_RECT rgrc2;
			public IntPtr lppos; 
		} 
		private struct WinAPI_SWP
		{
			public const int SWP_NOSIZE = 0x0001;
			public const int SWP_NOMOVE = 0x0002;
			public const int SWP_NOZORDER = 0x0004;
			public const int SWP_NOREDRAW = 0x0008;
			public const int SWP_NOACTIVATE = 0x0010;
			public const int SWP_FRAMECHANGED = 0x0020;
			public const int SWP_DRAWFRAME = 0x0020;
			public const int SWP_SHOWWINDOW = 0x0040;
			public const int SWP_HIDEWINDOW = 0x0080;
			public const int SWP_NOCOPYBITS = 0x0100;
			public const int SWP_NOOWNERZORDER = 0x0200;
			public const int SWP_NOREPOSITION = 0x0200;
			public const int SWP_NOSENDCHANGING = 0x0400;
		}
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip BaseToolTip;
		#region import winapi methodes
		[DllImport("User32.dll", EntryPoint = "GetWindowDC")]
		private static extern IntPtr GetWindowDC(IntPtr hWnd); 
		[DllImport("User32.dll", EntryPoint = "ReleaseDC")] 
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		#endregion

		//SDK member and delegate members
		private ArrayList m_SDKComponentList = new ArrayList();
		/// <summary>
		/// SDKComponentObserverDesc entries. Each Id is given to the label-module observer at
		/// registration and compared with iVariable in DoOnUpdateLabelModule.
		/// </summary>
		private ArrayList m_SDKComonentObserverList = new ArrayList();
		
		//the component manager
		private IXPComponentManager m_ComponentManager = null;
		//the display manager
		private IBaseDisplayManager m_DisplayManager = null;
		//is a border shown
		private bool m_ShowBorder = false;
		
		//home virtual class
		public virtual bool IsSizeable()
		{
			return true;
		}
		
		//virtual method when intialized
		public virtual void OnInitialised()
		{}
		
		//----------------------------------------------------------------------
		public BaseControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		
		//----------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			m_SDKComponentList = null;
			m_SDKComonentObserverList = null;
			m_ComponentManager = null;
			m_DisplayManager = null;
			
			base.Dispose( disposing );
		}

		#region Remote label observation
		//----------------------------------------------------------------------
		public void AddSDKLabelObserver(string varname, OnLabelUpdateDelegate dlgtfunc)
		{
			// This only stores the entry. The delegate reaches the component manager when
			// InitializeControl runs, so observers added after that call are not registered by
			// this code.
			m_SDKComonentObserverList.Add(new SDKComponentObserverDesc(varname, dlgtfunc));
		}

		#endregion
		//----------------------------------------------------------------------
		public void AddSDKComponent(string varname, Control valuectrl, Control labelctrl)
		{
			// Merging is tried only when at least one control is null. The first entry with the
			// same name and an empty slot for the given control is filled. Example:
			// AddSDKValueComponent("Speed", box) followed by AddSDKLabelComponent("Speed", lbl)
			// gives one entry holding both controls. A further AddSDKLabelComponent("Speed", lbl2)
			// finds no empty label slot and appends a new entry.
			bool bAdded = false;
			if (valuectrl == null || labelctrl == null)
			{
				//find if we want to add it to existing list
				foreach (SDKComponentDesc sdkcompdesc in m_SDKComponentList)
				{
					if (sdkcompdesc.VariableName == varname)
					{
						if (valuectrl != null && sdkcompdesc.ValueControl == null)
						{
							sdkcompdesc.ValueControl = valuectrl;
							bAdded = true;
						}
						if (!bAdded && labelctrl != null && sdkcompdesc.LabelControl == null)
						{
							sdkcompdesc.LabelControl = labelctrl;
							bAdded = true;
						}
						if (bAdded)
						{
							break;
						}
					}
				}
			}
			// This is reached when both controls were given, when no entry could take the control,
			// or when both were null, so all of these cases append.
			if (!bAdded)
			{
				SDKComponentDesc sdkcompdesc = new SDKComponentDesc(varname,valuectrl,labelctrl);
				m_SDKComponentList.Add(sdkcompdesc);
			}
		}

		//----------------------------------------------------------------------
		public void AddSDKValueComponent(string varname, Control ctrl)
		{
			AddSDKComponent(varname, ctrl, null);
		}

		//----------------------------------------------------------------------
		public void AddSDKLabelComponent(string varname, Control ctrl)
		{
			AddSDKComponent(varname, null, ctrl);
		}
		
		//----------------------------------------------------------------------
		public IBaseDisplayManager DisplayManager
		{
			get
			{
				return m_DisplayManager;
			}
		}

		//----------------------------------------------------------------------
		public bool ShowBorder
		{
			get
			{
				return m_ShowBorder;
			}
			set
			{
				m_ShowBorder = value;
			}
		}

		#region CXPModule overriden call back
		//----------------------------------------------------------------------
		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			// Every entry whose Id equals iVariable is notified, whatever the enObserver kind. The
			// delegate is started with its own BeginInvoke, so it runs asynchronously and this
			// loop does not wait for it. newValue must be a string, or the cast throws.
			foreach (SDKComponentObserverDesc sdkcompdesc in m_SDKComonentObserverList)
			{
				if (iVariable == sdkcompdesc.Id)
				{
					if (sdkcompdesc.LabelObserverDlgt != null)
					{
						sdkcompdesc.LabelObserverDlgt.BeginInvoke(sdkcompdesc.VariableName, (string)newValue, null, null);
					}
				}
			}
		}
		
		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		void IXPLabelModuleObserverCallback.OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			// Callbacks that arrive after disposal are dropped. Off the UI thread the work is
			// posted with Control.BeginInvoke and the caller returns without waiting; on the UI
			// thread it runs at once.
			if (!this.IsDisposed)
			{
				// Make sure that this is done on the correct thread!
				if (this.InvokeRequired)
				{
					DoOnUpdateLabelModuleDelegate de = new DoOnUpdateLabelModuleDelegate(this.DoOnUpdateLabelModule);
					this.BeginInvoke(de, new object[] {iVariable, enObserver, newValue});
				}
				else
				{
					//calls now explicitly each view to update
					this.DoOnUpdateLabelModule(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion

		#region IBaseVariableManager
		//----------------------------------------------------------------------
		public IXPComponentManager ComponentManager
		{
			get
			{
				return m_ComponentManager;
			}
		}
		
		//----------------------------------------------------------------------
		private void AddToComponentManager(SDKComponentDesc sdkcompdesc)
		{
			// Each entry becomes one CWControlObserver keyed by its variable name. Either control
			// may be null when only one side was ever added.
			m_ComponentManager.AddComponent(sdkcompdesc.VariableName, new CWControlObserver(enumSDKAccessType.SDKACCESSTYPE_APPL, sdkcompdesc.VariableName, sdkcompdesc.LabelControl, true, true, sdkcompdesc.ValueControl, true, true));
		}

		/// <summary>
		/// The order matters. The managers are stored first, then components and label observers
		/// are registered, then direct children get the same arguments, and OnInitialised runs
		/// last. A second call passes every entry to AddComponent again.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			//register all component in list
			foreach (SDKComponentDesc sdkcompdesc in m_SDKComponentList)
			{
				AddToComponentManager(sdkcompdesc);
			}
			//register sdk observer callbacks
			foreach (SDKComponentObserverDesc sdkcompobsdesc in m_SDKComonentObserverList)
			{
				// Label observers use the "GLOBAL" scope and only the LABEL kind. This control is
				// the callback target, together with the entry's Id.
				m_ComponentManager.AddComponent(sdkcompobsdesc.VariableName, new CWLabelModuleObserver(enumSDKAccessType.SDKACCESSTYPE_APPL,"GLOBAL",sdkcompobsdesc.VariableName,this, sdkcompobsdesc.Id, new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELMODULEOBSERVER_LABEL}));
			}
			//call all iBaseVariableManager interface methods for child controls
			foreach(System.Windows.Forms.Control ctrl  in Controls)
			{
				// Only direct children are visited. A nested control is reached only if its
				// container implements IBaseVariableManager and forwards the call.
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).InitializeControl(componentmanager, displaymanager, variablewriter);
				}
			}
			//call the initialized virtual method the writer is enough of for filter callbacks
			OnInitialised();
		}
		
		//----------------------------------------------------------------------
		void IBaseVariableManager.Lock()
		{
			//call interface methods for childs
			foreach(System.Windows.Forms.Control ctrl in Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).Lock();
				}
			}
		}
		
		//----------------------------------------------------------------------
		void IBaseVariableManager.Unlock()
		{
			//call interface methods for childs
			foreach(System.Windows.Forms.Control ctrl in Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).Unlock();
				}
			}
		}

		void IBaseTooltip.SetTooltip(Control control, string text)
		{
			// All controls share the one ToolTip created in InitializeComponent. It is owned by
			// components, so it is disposed with this control.
			BaseToolTip.SetToolTip(control,text);
		}

		#endregion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.BaseToolTip = new System.Windows.Forms.ToolTip(this.components);

			this.Name = "BaseControl";
		}

		#region aero/vista border part
		//----------------------------------------------------------------------
		protected override void WndProc(ref Message m)
		{
			// Every message, handled here or not, still goes to base.WndProc after the switch. The
			// cases below only add work before the default processing.
			switch (m.Msg) 
			{ 
				case 0x0114: 
				case 0x0115: 
					Invalidate(false); 
					break; 
				// Insets the client rectangle so the non-client ring stays free for the border.
				// Both wParam forms carry rgrc0 first, so the same shrink serves both; with a zero
				// wParam lParam points to that one rectangle alone, so only it is read and
				// written. Example: a 100x40 window gets a 98x38 client area.
				case 0x0083: //calculate sizes for windows to get under aero
					if (m.WParam == IntPtr.Zero)
					{
						WinAPI_NCCALCSIZE_PARAMS nccsizeparam = new WinAPI_NCCALCSIZE_PARAMS();
						nccsizeparam.rgrc0 = (WinAPI_RECT)Marshal.PtrToStructure(m.LParam, typeof(WinAPI_RECT));
						if (m_ShowBorder)
						{
							//strange algorithms but need two additional pixels
							nccsizeparam.rgrc0.Top += CBORDERWIDTH;
							nccsizeparam.rgrc0.Bottom -= CBORDERWIDTH;
							nccsizeparam.rgrc0.Left += CBORDERWIDTH;
							nccsizeparam.rgrc0.Right -= CBORDERWIDTH;
						}
						Marshal.StructureToPtr(nccsizeparam.rgrc0, m.LParam, false);
					}
					else if (m.WParam == new IntPtr(1))
					{
						WinAPI_NCCALCSIZE_PARAMS nccsizeparam = (WinAPI_NCCALCSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(WinAPI_NCCALCSIZE_PARAMS));
						if (m_ShowBorder)
						{
							//strange algorithms but need two additional pixels
							nccsizeparam.rgrc0.Top += CBORDERWIDTH;
							nccsizeparam.rgrc0.Bottom -= CBORDERWIDTH;
							nccsizeparam.rgrc0.Left += CBORDERWIDTH;
							nccsizeparam.rgrc0.Right -= CBORDERWIDTH;
						}
						Marshal.StructureToPtr(nccsizeparam, m.LParam, false);
					}
					break;
				case 0x0085: //draw non client parts
					// The window DC covers the whole window, including the non-client ring. The
					// Graphics is disposed before the DC is released.
					IntPtr hdc = GetWindowDC(m.HWnd);
					Graphics graphic = Graphics.FromHdc(hdc);
					PaintNonClientArea(graphic);
					graphic.Dispose();
					ReleaseDC(m.HWnd, hdc); 
					break; 
				case 0x0084: //dont do the NC_HIT test because it would get too complicated 
					break; 
			} 
			base.WndProc(ref m); 
		} 
		
		//----------------------------------------------------------------------
		private void invalidateNC() 
		{ 
			// SWP_FRAMECHANGED, with no move, size, z-order or activation change, makes the system
			// resend the calc-size message. That recomputes the inset for the current size and
			// ShowBorder value.
			const uint flags = WinAPI_SWP.SWP_FRAMECHANGED | WinAPI_SWP.SWP_NOZORDER | WinAPI_SWP.SWP_NOMOVE | WinAPI_SWP.SWP_NOACTIVATE | WinAPI_SWP.SWP_NOSIZE;
			SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, flags); 
		} 
		
		//----------------------------------------------------------------------
		protected override void OnResize(System.EventArgs e)
		{
			// This runs before base.OnResize, so the frame is recalculated before Resize handlers
			// see the new size. Setting ShowBorder alone does not call it; the new setting applies
			// at the next frame recalculation.
			invalidateNC();
			base.OnResize(e);
		}

		//----------------------------------------------------------------------
		private void PaintNonClientArea(Graphics graphic)
		{
			if (m_ShowBorder)
			{
				// Width and Height are the full window size. Example: a 100x40 control gets a
				// rectangle from (0,0) to (99,39), exactly the ring left by the inset. Sizes of 1
				// or less draw nothing.
				if (this.Width > 1 && this.Height > 1)
				{
					Pen pen = new Pen(System.Drawing.Color.Black,1);
					graphic.DrawRectangle(pen,0,0,this.Width-1, this.Height-1);
					pen.Dispose();
				}
			}
		}
		#endregion		
	}
}
