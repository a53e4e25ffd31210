/*
 * A Windows Forms user control that shows one of five embedded GIF images according to the integer
 * value of one SDK variable. It also carries three LED child controls that are bound to device
 * variables. The host calls InitializeControl with its component manager, and if VariableName was
 * set beforehand, the control registers one observer for that variable's value and state. The SDK
 * then calls OnUpdate, which caches the value and validity and swaps the picture when either
 * changes. Most IBaseVariable members return fixed answers, while name, access type, caption,
 * scope and validity flag are stored as given.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration.Install;

using CWGuiControls;
using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace IXVIVEX
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CtrlSwitchSetting : System.Windows.Forms.UserControl, CWGuiControls.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, CWGuiControls.IBaseVariable
	{
        #region components
        PictureBox picLed;
		private CtrlLED ledMark1;
		private CtrlLED ledMark2;
		private CtrlLED ledConnected;

	    private System.ComponentModel.Container components = null;
        #endregion

        #region Control-Vars
        private IXPComponentManager m_ComponentManager    = null;
		private IBaseDisplayManager m_DisplayManager      = null;

		// the IBaseVariableManager holds a refernce to a unique writer
		private IBaseVariableWriter m_VariableWriter     = null;

		// the variable serving this control
		private string          m_SDKVariable             = "";

		// value of var
		private int          m_Value                      =  0;

		// SDK var access type
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = 
			SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
		
		// SDK var scope
		private string m_Scope = "GLOBAL";

		// SDK var ID
		private int             m_SDKVariableId           =  0;		
		
		private string m_Caption = "";
		
		private bool m_ShowCaption = true;
	
        private bool m_Valid            = true;

        private bool m_UseValidity      = true;
        #endregion

        private System.Drawing.Bitmap m_BmpGray = null;
		private System.Drawing.Bitmap m_BmpS = null;
		private System.Drawing.Bitmap m_BmpTM = null;
		private System.Drawing.Bitmap m_BmpTB = null;
		private System.Drawing.Bitmap m_BmpTD = null;


		// ******************************************************************
		public CtrlSwitchSetting()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Each bitmap is loaded from an embedded resource found through this type's namespace,
			// and white is made transparent so the background shows through. The five images stay
			// loaded for the control's lifetime and are swapped into picLed by OnUpdate.
			m_BmpGray = new System.Drawing.Bitmap(this.GetType(), "switchsetting.gif");
			m_BmpGray.MakeTransparent(System.Drawing.Color.White);
			m_BmpS = new System.Drawing.Bitmap(this.GetType(), "switchsetting_s.gif");
			m_BmpS.MakeTransparent(System.Drawing.Color.White);
			m_BmpTM = new System.Drawing.Bitmap(this.GetType(), "switchsetting_tm.gif");
			m_BmpTM.MakeTransparent(System.Drawing.Color.White);
			m_BmpTB = new System.Drawing.Bitmap(this.GetType(), "switchsetting_tb.gif");
			m_BmpTB.MakeTransparent(System.Drawing.Color.White);
			m_BmpTD = new System.Drawing.Bitmap(this.GetType(), "switchsetting_td.gif");
			m_BmpTD.MakeTransparent(System.Drawing.Color.White);
			picLed.Image = m_BmpGray;
			//IoLink LEDs

			ledMark1.VariableName      = DTMBO.VAR.DeviceYellowLED.ToString ();
			// These settings override the GrayTransparent=false that InitializeComponent assigns,
			// so they must run after it. Both mark LEDs are bound to the same yellow LED variable.
			ledMark1.GrayTransparent   = true;
			ledMark1.Rectangular       = true;
			ledMark1.DrawBorder        = false;
			ledMark2.VariableName      = DTMBO.VAR.DeviceYellowLED.ToString ();
			ledMark2.GrayTransparent   = true;
			ledMark2.Rectangular       = true;
			ledMark2.DrawBorder        = false;
			ledConnected.VariableName  = DTMBO.VAR.DeviceConnected.ToString ();
			ledConnected.GrayTransparent = true;
			ledConnected.Rectangular   = true;
			ledConnected.DrawBorder    = false;

		}
		

		// ******************************************************************
		protected override void Dispose( bool disposing )
		{
			// The bitmaps and designer components are released only on the disposing path, while
			// the manager and writer references are cleared on both paths.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				m_BmpGray.Dispose();
				m_BmpS.Dispose();
				m_BmpTM.Dispose();
				m_BmpTB.Dispose();
				m_BmpTD.Dispose();
			}

			this.m_VariableWriter       = null;
			this.m_ComponentManager     = null;
			this.m_DisplayManager       = null;
			base.Dispose( disposing );
		}

	
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlSwitchSetting));
            this.picLed = new System.Windows.Forms.PictureBox();
            this.ledMark1 = new IXVIVEX.CtrlLED();
            this.ledMark2 = new IXVIVEX.CtrlLED();
            this.ledConnected = new IXVIVEX.CtrlLED();
            this.SuspendLayout();
            // 
            // picLed
            // 
            this.picLed.BackColor = System.Drawing.Color.Transparent;
            this.picLed.Image = ((System.Drawing.Image)(resources.GetObject("picLed.Image")));
            this.picLed.Location = new System.Drawing.Point(0, 0);
            this.picLed.Name = "picLed";
            this.picLed.Size = new System.Drawing.Size(216, 84);
            this.picLed.TabIndex = 0;
            this.picLed.TabStop = false;
            // 
            // ledMark1
            // 
            this.ledMark1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.ledMark1.AutoWrite = true;
            this.ledMark1.BackColor = System.Drawing.Color.Transparent;
            this.ledMark1.DrawBorder = false;
            this.ledMark1.GrayTransparent = false;
            this.ledMark1.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
            this.ledMark1.Location = new System.Drawing.Point(200, 31);
            this.ledMark1.Name = "ledMark1";
            this.ledMark1.Rectangular = true;
            this.ledMark1.ShowStatus = false;
            this.ledMark1.Size = new System.Drawing.Size(16, 20);
            this.ledMark1.TabIndex = 1;
            this.ledMark1.VariableName = "";
            // 
            // ledMark2
            // 
            this.ledMark2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.ledMark2.AutoWrite = true;
            this.ledMark2.BackColor = System.Drawing.Color.Transparent;
            this.ledMark2.DrawBorder = false;
            this.ledMark2.GrayTransparent = false;
            this.ledMark2.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
            this.ledMark2.Location = new System.Drawing.Point(0, 18);
            this.ledMark2.Name = "ledMark2";
            this.ledMark2.Rectangular = true;
            this.ledMark2.ShowStatus = false;
            this.ledMark2.Size = new System.Drawing.Size(24, 16);
            this.ledMark2.TabIndex = 2;
            this.ledMark2.VariableName = "";
            // 
            // ledConnected
            // 
            this.ledConnected.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.ledConnected.AutoWrite = true;
            this.ledConnected.BackColor = System.Drawing.Color.Transparent;
            this.ledConnected.DrawBorder = false;
            this.ledConnected.GrayTransparent = false;
            this.ledConnected.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
            this.ledConnected.Location = new System.Drawing.Point(0, 47);
            this.ledConnected.Name = "ledConnected";
            this.ledConnected.Rectangular = true;
            this.ledConnected.ShowStatus = false;
            this.ledConnected.Size = new System.Drawing.Size(24, 16);
            this.ledConnected.TabIndex = 3;
            this.ledConnected.VariableName = "";
            // 
            // CtrlSwitchSetting
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ledConnected);
            this.Controls.Add(this.ledMark2);
            this.Controls.Add(this.ledMark1);
            this.Controls.Add(this.picLed);
            this.Name = "CtrlSwitchSetting";
            this.Size = new System.Drawing.Size(220, 88);
            this.ResumeLayout(false);

        }

        #region IBaseVariableManager Members

        /// <summary>
        /// Only the first call takes effect, because once m_ComponentManager is set later calls are
        /// ignored. VariableName and AccessType must be set before this call, and with an empty
        /// name no observer is registered.
        /// </summary>
        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager,
            IBaseDisplayManager displaymanager,
            IBaseVariableWriter variablewriter)
        {
            if (m_ComponentManager == null)
            {
                m_ComponentManager = componentmanager;
                m_DisplayManager = displaymanager;
                m_VariableWriter = variablewriter;

                if (m_SDKVariable != "")
                {
                    // A fresh id from the shared counter is used, in text form, as the component
                    // key and is also handed to the observer.
                    m_SDKVariableId =
                        CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();

                    componentmanager.AddComponent(m_SDKVariableId.ToString(),
                        new CWSingleObserver(m_SDKAccessType, m_SDKVariable,
                        this, m_SDKVariableId,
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

        #endregion

        #region IXPObserverCallback Members
		
		/// <summary>
		/// A value update redraws only when the number actually differs, but every state update
		/// redraws. newValue is cast directly, so a value update must carry a boxed int and a state
		/// update a boxed bool, or the cast throws InvalidCastException.
		/// </summary>
		void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			bool redraw = false;
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
					if (m_Value.CompareTo ((int) newValue) != 0)
					{
						m_Value = (int)newValue;
						redraw = true;
					}
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
					m_Valid   = (bool) newValue;
					redraw = true;
					break;
			}
			if (redraw)
			{
				if (m_Valid)
				{
					// For example, a value of 2 shows the _tm image and a value of 4 shows the _td
					// image. A value of 0, or any value outside 1 to 4 such as -1 or 7, falls back
					// to the gray image. m_Value is kept while the state is invalid, so a later
					// valid state restores that value's image.
					switch (m_Value)
					{
						case 0:		picLed.Image = m_BmpGray;
							break;
						case 1:		picLed.Image = m_BmpS;
							break;
						case 2:		picLed.Image = m_BmpTM;
							break;
						case 3:		picLed.Image = m_BmpTB;
							break;
						case 4:		picLed.Image = m_BmpTD;
							break;
						default:	picLed.Image = m_BmpGray;
							break;
					}
				}
				else
				{
					picLed.Image = m_BmpGray;
				}
				this.Invalidate ();
			}
		}
					
		#endregion


		#region IBaseVariable Members
		
		/// <summary>
		/// These members report fixed results: validation, GetValue, SetValue and
		/// DiscardUnsavedChanges return false, WriteValue returns true, and ShowStatus, LabelUsage
		/// and AutoWrite ignore assignments.
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}

		public bool UseValidity
		{
			get{return m_UseValidity;}
			set{m_UseValidity = value; }
		}

		public bool GetValue(ref object value)
		{
			return false;
		}

		public bool SetValue(object value)
		{
			return	false;
		}
		
		public bool DiscardUnsavedChanges()
		{
			return false;
		}

		/// <summary>
		/// Setting VariableName after InitializeControl has run changes only the stored string, and
		/// the observer already registered keeps the name it was created with.
		/// </summary>
		public string VariableName
		{
			get{return m_SDKVariable;}
			set{m_SDKVariable = value;}
		}

		public enumSDKAccessType AccessType
		{
			get{return m_SDKAccessType;}
			set{m_SDKAccessType = value;}
		}

		public bool ShowStatus
		{
			get{return false;}
			set{}
		}

		public enumSDKLabelUsage LabelUsage
		{
			get{return enumSDKLabelUsage.None;}
			set{}
		}

		public bool AutoWrite
		{
			get{return true;}
			set{}
		}

		public bool WriteValue()
		{
			return true;
		}

		public string Caption {get{return m_Caption;} set{m_Caption = value;}}

		public bool ShowCaption {get{return m_ShowCaption;} set{m_ShowCaption = value;}}

		public string Scope {get{return m_Scope;} set{m_Scope = value;}}

        #endregion
    }
}
