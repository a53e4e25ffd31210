using System;
using System.Windows.Forms;
using System.ComponentModel;

using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Summary description for CBaseLogListBox.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class BaseLogListBox : ListBox, IBaseVariableManager, IXPObserverCallback, IBaseVariable
	{
        private System.ComponentModel.Container components = null;

        // Base Variable implementation
        private string m_SDKVariable = "";
        private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        private int m_SDKVariableId = 0;

        // own inits
        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;
		private string m_ToggleString = "";
		private bool m_FirstCallFlag = true;
		private bool m_UseValidity = true;

		public BaseLogListBox()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			m_VariableWriter = null;
            m_ComponentManager = null;
            m_DisplayManager = null;

            base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Interface IBaseVariableManager
		/// <summary>
		/// The single value observer is added only when a variable name is set; with an empty name
		/// the list never receives updates.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = variablewriter;
			if (m_SDKVariable != "")
			{
                // Assign a SDK-Variable Identifier ...
                m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

                // ... and add a CWSingleObserver component to the component manager
                m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_SDKAccessType,
                    m_SDKVariable,
                    this,
                    m_SDKVariableId,
                    new enumSDKStdAttributeObserver[]{enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE}));
			}
		}

		/// <summary>
		/// Locking only disables user interaction; incoming updates are still appended.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
			this.Enabled = false;
		}

		void IBaseVariableManager.Unlock()
		{
			this.Enabled = true;
		}
		#endregion

		#region Interface IXPObserverCallback
		void IXPObserverCallback.OnUpdate(int iVariable,
                                          enumSDKStdAttributeObserver enObserver, // only one observable enum is used (@see InitializeControl)
                                          Object newValue)
		{
			if(!this.IsDisposed)
			{
				if(this.InvokeRequired)
				{
					doOnUpdateDelegate del = new doOnUpdateDelegate(DoOnUpdate);
					this.BeginInvoke(del, new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		delegate void doOnUpdateDelegate(int iVariable,
                                         enumSDKStdAttributeObserver enObserver,
			                             Object newValue);

        /// <summary> Handles updates of subscribed SDK variables. Do not call directly </summary>
        /// <param name="iVariable">Array index of updated SDK variable </param>
        /// <param name="enObserver"> Enumation element of @ref SDKTYPELIBLib::enumSDKStdAttributeObserver "enumSDKStdAttributeObserver" </param>
        /// <param name="newValue">Variant containig current SDK variable</param>
        /// <remarks> Appends a new log entry when the toggle character changes </remarks>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, Object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
				{
					string _sToggle = "";
					// The first character is a toggle and the rest is the message. For example,
					// "AHello" gives toggle "A" and entry "Hello". A one-character value gives an
					// empty entry.
					string _sString = newValue.ToString();
					if (_sString.Length > 0)
					{
						_sToggle = _sString.Substring(0,1);
						if (_sString.Length > 1)
						{
							_sString = _sString.Substring(1);
						}
						else
						{
							_sString = "";
						}
					}

					// An entry is appended only when the toggle changes, so resending the same
					// text with a new toggle logs it again, while repeated updates with the same
					// toggle add nothing.
					if (m_ToggleString != _sToggle)
					{
						m_ToggleString = _sToggle;
						// The first update only records the toggle, so the message already present
						// at start-up is not logged. Empty messages are never added.
						if ((!m_FirstCallFlag) &&  (_sString != ""))
						{
							// Carriage returns are shown as "<CR>" to keep each entry on one line.
							// Selecting the new item keeps the latest entry in view.
							this.SelectedIndex = this.Items.Add(_sString.Replace("\r", "<CR>"));
						}
					}
			
					m_FirstCallFlag = false;
					break;
				}
            }
		}
		#endregion

		#region Interface IBaseVariable
		public bool ValidateVariable()
		{
			return false;
		}

		public string VariableName { get { return m_SDKVariable; } set { m_SDKVariable = value; } }
        public enumSDKAccessType AccessType { get { return m_SDKAccessType; } set { m_SDKAccessType = value; } }
        public bool ShowStatus { 
            get { return false; } 
            set { } 
        }
        public enumSDKLabelUsage LabelUsage { get { return enumSDKLabelUsage.Text; }
            set { }
        }
        
        public bool AutoWrite { get { return true; }
            set {}
        }

        public bool WriteValue()
		{ // always true
            return true;
		}

		public bool UseValidity { 
            get { return m_UseValidity; }
            set { m_UseValidity = value; } }

        public bool DiscardUnsavedChanges()
        { // always not discarded
            return false;
        }

		public bool GetValue(ref object value) {
			return false;
		}

		public bool SetValue(object value)
		{
            return false;
		}
		#endregion

    }
}
