/*
 * Shows one SDK variable as label text, either its value, its unit or its label, and sets its own
 * visibility from the variable's state. InitializeControl registers a CWSingleObserver for the
 * chosen attribute plus the state attribute. For ValueEnum it also registers a
 * CWLabelModuleObserver, which supplies a table mapping raw values to display labels. Observer
 * callbacks move onto the UI thread with BeginInvoke. DoOnUpdate then sets Text or Visible, and
 * DoOnUpdateLabelModule rebuilds the lookup table that DoOnUpdate uses to translate values.
 * VariableName, AccessType and LabelType are read when InitializeControl runs, so they must be set
 * before it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Summary description for CBaseLabel.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class BaseLabel : Label, IBaseVariableManager, IXPObserverCallback, IBaseVariable, IXPLabelModuleObserverCallback
	{
        private System.ComponentModel.Container components = null;

        // Base Variable implementation
        private string m_SDKVariable = "";
        /// <summary>
        /// Access type as configured through the AccessType property.
        /// </summary>
        private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        /// <summary>
        /// Access type actually passed to the observers; InitializeControl replaces
        /// SDKACCESSTYPE_UNDEFINED with the parent container's type.
        /// </summary>
        private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        /// <summary>
        /// Id of the most recently registered observer; for ValueEnum the second registration
        /// overwrites the first id.
        /// </summary>
        private int m_SDKVariableId = 0;

        // own inits
        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
		/// <summary>
		/// Selects which attribute the primary observer watches, and for ValueEnum enables
		/// value-to-label translation.
		/// </summary>
		private EnumBaseLabelType m_SDKLabelType = EnumBaseLabelType.Label;
        /// <summary>
        /// Raw values; entry i pairs with m_ItemLabelList[i]. Both arrays stay null until the first
        /// UPDATELABELS notification.
        /// </summary>
        private string[] m_ItemDataList = null;
        private string[] m_ItemLabelList = null;
        /// <summary>
        /// Scope handed to the CWLabelModuleObserver.
        /// </summary>
        private string m_Scope = "GLOBAL";
		/// <summary>
		/// When true, STATE notifications drive Visible; when false they are ignored.
		/// </summary>
		private bool m_UseValidity = true;
	


		public BaseLabel()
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

            // These references are dropped on every Dispose call, whether or not disposing is
            // true.
            m_ItemDataList = null;
            m_ItemLabelList = null;

			m_ComponentManager = null;
			m_DisplayManager = null;

            base.Dispose( disposing );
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
		/// Keeps the managers and registers the observers that later call OnUpdate. The
		/// variablewriter argument is not stored, because the label never writes.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;

			// Parent is read here, so the label must already be inside its container when it is
			// initialized.
			if(m_UsedSDKAccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
			{
				m_UsedSDKAccessType = CToolFunctions.GetContainerAccessType(this.Parent);
			}

			// With no variable name, nothing is registered and the label keeps its designer text.
			if (m_SDKVariable != "")
			{
				enumSDKStdAttributeObserver _enObserver;

					// Unit watches UNIT, Value and ValueEnum watch VALUE, and any other type
					// (Label) watches LABEL.
					switch (m_SDKLabelType)
					{
						case EnumBaseLabelType.Unit:
							_enObserver = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT;
							break;

						case EnumBaseLabelType.ValueEnum:
						case EnumBaseLabelType.Value:
							_enObserver = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE;
							break;

						default:
							_enObserver = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL;
							break;
					}

		
				
                // Assign a SDK-Variable Identifier ...
                m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

                // ... and add a CWSingleObserver component to the component manager
                m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_UsedSDKAccessType,
                    m_SDKVariable,
                    this,
                    m_SDKVariableId,
                    new enumSDKStdAttributeObserver[]{
                    _enObserver,
                    enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE}));


				// ValueEnum additionally needs the currently selected label and the full label
				// list from the label module.
				if ( m_SDKLabelType == EnumBaseLabelType.ValueEnum)
				{
					// Assign a SDK-Variable Identifier ...
					m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

					if ( m_SDKLabelType == EnumBaseLabelType.ValueEnum)
					{
                        // ... and add a CWLabelModuleObserver component to the component manager
                        m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWLabelModuleObserver(m_UsedSDKAccessType,
                            m_Scope,
                            m_SDKVariable,
                            this,
                            m_SDKVariableId,
                            new enumLabelModuleObserverType[]{
                            enumLabelModuleObserverType.LABELMODULEOBSERVER_CURRENTSELECTEDLABEL,
                            enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS}));
                    }
				}

			}
		}

		/// <summary>
		/// Lock and Unlock have empty bodies, so a label is unaffected when the manager locks input
		/// controls.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
		}

		void IBaseVariableManager.Unlock()
		{
		}
		#endregion


		#region Interface IXPObserverCallback
		/// <summary>
		/// Updates may arrive on a non-UI thread; BeginInvoke queues DoOnUpdate without waiting.
		/// The IsDisposed check stops work on a disposed control.
		/// </summary>
		void IXPObserverCallback.OnUpdate(int iVariable,
                                          enumSDKStdAttributeObserver enObserver,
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

		/// <summary>
		/// Same thread marshalling as the standard observer callback, but for label-module
		/// notifications.
		/// </summary>
		void IXPLabelModuleObserverCallback.OnUpdate(int iVariable,
            enumLabelModuleObserverType enObserver,
			Object newValue)
		{
			if(!this.IsDisposed)
			{
				if(this.InvokeRequired)
				{
					doOnUpdateLabelModuleDelegate del = new doOnUpdateLabelModuleDelegate(DoOnUpdateLabelModule);
					this.BeginInvoke(del, new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdateLabelModule(iVariable, enObserver, newValue);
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
        /// <remarks> Updates the text and the visibility </remarks>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, Object newValue)
		{
			string _s = "";
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT:
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL:

			        // newValue must not be null here, since ToString is called on it directly.
			        _s = newValue.ToString();
			        // Example: with data {"0","1"} and labels {"Off","On"}, the value "1" displays
			        // "On". A value with no match keeps its raw text.
			        if (m_SDKLabelType == EnumBaseLabelType.ValueEnum
                        &&  m_ItemDataList != null)
			        {
				        for(int _i = 0; _i < m_ItemDataList.Length; _i++)
				        {
                            if (m_ItemDataList[_i] == _s)
					        {
						        _s = m_ItemLabelList[_i];
						        break;
					        }
				        }
			        }
			        this.Text = _s;

                    break;

                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:

			        if (m_UseValidity)
			        {
				        // The state value must be a boxed bool, otherwise the cast throws.
				        this.Visible = (bool)newValue;
			        }

                    break;
            } 
		}

		delegate void doOnUpdateLabelModuleDelegate(int iVariable,
            enumLabelModuleObserverType enObserver,
			Object newValue);

		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, Object newValue)
		{
			switch(enObserver)
			{
				case enumLabelModuleObserverType.LABELMODULEOBSERVER_CURRENTSELECTEDLABEL:
					// The selected label is routed as a LABEL update, so it takes the same text
					// path, including ValueEnum translation.
					DoOnUpdate(iVariable, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL, newValue);
					break;

				case enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS:
					// First pass only counts the "|" entries so the arrays can be sized. The loop
					// relies on NextString shortening _sCfg until it is empty.
					int _iCount = 0;
					string _sCfg = (string)newValue;
					while(_sCfg != "")
					{
						_iCount++;
						CToolFunctions.NextString(ref _sCfg, "|");
					}
					// Both tables are replaced wholesale; any earlier mapping is discarded.
					m_ItemLabelList = new string[_iCount];
					m_ItemDataList = new string[_iCount];

					_iCount = 0;
					// Restart from the full string for the filling pass.
					_sCfg = (string)newValue;
					while(_sCfg != "")
					{
						string _sLine = CToolFunctions.NextString(ref _sCfg, "|");
						// The text before "=" is the raw value, and the rest of the entry becomes
						// the label. Example: "0=Off|1=On" gives data {"0","1"} and labels
						// {"Off","On"}.
						m_ItemDataList[_iCount] = CToolFunctions.NextString(ref _sLine, "=");
						m_ItemLabelList[_iCount] = _sLine;
						_iCount++;
					}
					break;

				default:
					break;
			}
		}
		#endregion

		#region Interface IBaseVariable
		/// <summary>
		/// ValidateVariable and the write-related members below return fixed results, because a
		/// label holds no editable value.
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}

        public string VariableName { get { return m_SDKVariable; } set { m_SDKVariable = value; } }
        /// <summary>
        /// Setting AccessType also overwrites the used type, so an explicit value bypasses the
        /// container lookup.
        /// </summary>
        public enumSDKAccessType AccessType { get { return m_SDKAccessType; } set { m_SDKAccessType = value; m_UsedSDKAccessType = value; } }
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

        /// <summary>
        /// Never supplies a value; value is left untouched and the result is false.
        /// </summary>
        public bool GetValue(ref object value) {
            return false;
        }

        public bool SetValue(object value)
        {
            return false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read in InitializeControl to choose the observers, and in DoOnUpdate to decide on
        /// translation.
        /// </summary>
        public EnumBaseLabelType LabelType
		{
			get { return m_SDKLabelType; }
            set { m_SDKLabelType = value; }
        }
        #endregion

	}
}
