/*
 * Binds a radio button to one integer SDK variable: the button is checked when the variable equals
 * CheckValue, and a user check writes CheckValue back through the variable writer.
 * InitializeControl registers a CWSingleObserver for state, value, read-only and to-be-written
 * attributes, plus the unit or value attribute when LabelType calls for it. For Label or ValueEnum
 * it also registers a CWLabelModuleObserver that supplies the button text. Callbacks move onto the
 * UI thread with BeginInvoke before DoOnUpdate or DoOnUpdateLabelModule change Checked, Text,
 * Enabled, Visible or ForeColor. m_ChangeBlocked separates programmatic Checked changes from user
 * edits, which m_Changed records for WriteValue, DiscardUnsavedChanges and Dispose.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Summary description for CBaseRadioButton.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class BaseRadioButton : RadioButton, IBaseVariableManager, IXPObserverCallback, IBaseVariable, IXPLabelModuleObserverCallback
	{
        private System.ComponentModel.Container components = null;

        // Base Variable implementation
        private string m_SDKVariable = "";
        private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        /// <summary>
        /// Access type passed to the observers and to WriteVariable; SDKACCESSTYPE_UNDEFINED is
        /// resolved from the parent during InitializeControl.
        /// </summary>
        private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        private enumSDKLabelUsage m_SDKLabelUsage = enumSDKLabelUsage.Text;
        /// <summary>
        /// Decides which extra attribute is observed and whether the label module supplies the
        /// text.
        /// </summary>
        private EnumBaseLabelType m_SDKLabelType = EnumBaseLabelType.Label;
        /// <summary>
        /// Id of the last registered observer; a second registration overwrites it.
        /// </summary>
        private int m_SDKVariableId = 0;

        // own inits
        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
        /// <summary>
        /// Null until InitializeControl runs; without it, WriteValue writes nothing and reports
        /// success.
        /// </summary>
        private IBaseVariableWriter m_VariableWriter = null;
        /// <summary>
        /// When true, a user check is written at once, and any pending change is written when the
        /// control is disposed.
        /// </summary>
        private bool m_AutoWrite = true;
        /// <summary>
        /// Set only by user-driven check changes; cleared by WriteValue and DiscardUnsavedChanges.
        /// </summary>
        private bool m_Changed = false;
        /// <summary>
        /// True while code sets Checked itself, so OnCheckedChanged does not treat that change as a
        /// user edit.
        /// </summary>
        private bool m_ChangeBlocked = false;
        /// <summary>
        /// Integer keys; entry i pairs with m_ItemLabelList[i]. Both arrays are filled by
        /// UPDATELABELS.
        /// </summary>
        private int[] m_ItemDataList = null;
        private string[] m_ItemLabelList = null;
		/// <summary>
		/// Colour restored when the to-be-written status clears.
		/// </summary>
		private Color m_DefForeColor;
		private bool m_ShowStatus = true;
		/// <summary>
		/// The read-only status and the manager lock are kept separately; updateLockStatus disables
		/// the button if either is set.
		/// </summary>
		private bool m_bReadonly = false;
		private bool m_bLocked = false;
		/// <summary>
		/// Variable value this button represents; defaults to 0.
		/// </summary>
		private int m_CheckValue = 0;
        private string m_Scope = "GLOBAL";
		private bool m_UseValidity = true;
		/// <summary>
		/// Checked state last derived from the variable, used by DiscardUnsavedChanges.
		/// </summary>
		private bool m_Value = false;

		public BaseRadioButton()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Captured once here, so a ForeColor assigned after construction is not the colour
			// restored later.
			m_DefForeColor = this.ForeColor;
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

                // Any pending change is flushed before the writer reference is cleared below; this
                // must stay ahead of that line.
                if (m_VariableWriter != null && m_AutoWrite)
                {
                    this.WriteValue();
                }
			}

            m_VariableWriter = null;
            m_ComponentManager = null;
            m_DisplayManager = null;
			m_ItemDataList = null;
			m_ItemLabelList = null;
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
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			bool _AddAttributeObserver = true;
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = variablewriter;

			// Parent is read here, so the button must already be inside its container.
			if(m_UsedSDKAccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
			{
				m_UsedSDKAccessType = CToolFunctions.GetContainerAccessType(this.Parent);
			}

			if (m_SDKVariable != "")
			{
				enumSDKStdAttributeObserver _enObserver;

					// Unit adds UNIT and Value or ValueEnum add VALUE. For Label, no extra
					// attribute is observed, because the text comes from the label module instead.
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
							_AddAttributeObserver = false;
							_enObserver = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_SELECTIONLIST;
							break;
					}

		
                // Assign a SDK-Variable Identifier ...
                m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

				if (_AddAttributeObserver)
				{
					// ... and add a CWSingleObserver component to the component manager
					m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_UsedSDKAccessType,
						m_SDKVariable,
						this,
						m_SDKVariableId,
						new enumSDKStdAttributeObserver[]{
						_enObserver, 
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE,
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE,
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE,
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN }));
				}
				else
				{
					// ... and add a CWSingleObserver component to the component manager
					m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_UsedSDKAccessType,
						m_SDKVariable,
						this,
						m_SDKVariableId,
						new enumSDKStdAttributeObserver[]{
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE,
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE,
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE,
						enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN }));
				}


				// Both Label and ValueEnum take the currently selected label as text; only
				// ValueEnum also receives the full label list.
				if (m_SDKLabelType == EnumBaseLabelType.ValueEnum
                    || m_SDKLabelType == EnumBaseLabelType.Label )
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
                    else
                    {
                        // ... and add a CWLabelModuleObserver component to the component manager
                        m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWLabelModuleObserver(m_UsedSDKAccessType,
                            m_Scope,
                            m_SDKVariable,
                            this,
                            m_SDKVariableId,
                            new enumLabelModuleObserverType[]{
                                enumLabelModuleObserverType.LABELMODULEOBSERVER_CURRENTSELECTEDLABEL}));
                    }
				}

			}
		}

		/// <summary>
		/// Lock and Unlock only flip the lock flag; read-only state can still keep the button
		/// disabled.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			updateLockStatus();
		}

		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			updateLockStatus();
		}
		#endregion

		#region Interface IXPObserverCallback
		/// <summary>
		/// Updates may arrive on a non-UI thread; BeginInvoke queues DoOnUpdate without waiting.
		/// Disposed controls ignore them.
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

		delegate void doOnUpdateDelegate(int iVariable,
                                         enumSDKStdAttributeObserver enObserver,
			                             Object newValue);

        /// <summary> Handles updates of subscribed SDK variables. Do not call directly </summary>
        /// <param name="iVariable">Array index of updated SDK variable </param>
        /// <param name="enObserver"> Enumation element of @ref SDKTYPELIBLib::enumSDKStdAttributeObserver "enumSDKStdAttributeObserver" </param>
        /// <param name="newValue">Variant containig current SDK variable</param>
        /// <remarks> Invalidates the GUI + renders status </remarks>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, Object newValue)
		{
			// need in detail update of observable state
			switch (enObserver)
			{
				// Also reached for the label module's selected label, which is routed here as a
				// UNIT update.
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT:
					this.Text = newValue.ToString();  
					break;

				// Example: with CheckValue 2, a value of 2 checks the button and 3 unchecks it.
				// The block flag keeps this from being recorded as an edit or written back.
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
					m_ChangeBlocked = true;
					this.Checked = System.Convert.ToInt32(newValue) == m_CheckValue;
					m_ChangeBlocked = false;
					m_Value = this.Checked;
					break;

				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE:
					// The status must arrive as a boxed int. Any status other than READONLY clears
					// the read-only flag.
					if ((int)newValue == (int)enumSDKReadonlyStatusType.SDKREADONLYSTATUS_READONLY)
					{
						m_bReadonly = true;
						updateLockStatus();
					}
					else
					{
						m_bReadonly = false;
						updateLockStatus();
					}
					break;

                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
				    if (m_UseValidity)
				    {
					    // The state value must be a boxed bool.
					    this.Visible = (bool)newValue;
				    }
					break;

				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN:
				    if (m_ShowStatus)
				    {
					    // Highlights a value waiting to be written when ShowStatus is on, and
					    // restores the default colour otherwise.
					    if ((enumSDKObserverStatusType)newValue == enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_TOBEWRITTEN)
					    {
						    this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
					    }
					    else
					    {
						    this.ForeColor = m_DefForeColor;
					    }
				    }
					break;

				default:
					break;
			}
		}

		delegate void doOnUpdateLabelModuleDelegate(int iVariable,
            enumLabelModuleObserverType enObserver,
			Object newValue);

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

		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, Object newValue)
		{
            int _iCount = 0;
			switch(enObserver)
			{
				case enumLabelModuleObserverType.LABELMODULEOBSERVER_CURRENTSELECTEDLABEL:
					// The selected label becomes the button text directly, without a table lookup.
					DoOnUpdate(iVariable, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT, newValue);
					break;

				case enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS:
					// Two passes: the first counts the "|" entries to size the arrays, relying on
					// NextString shortening _sCfg to empty.
					_iCount = 0;
					string _sCfg = (string)newValue;
					while(_sCfg != "")
					{
						_iCount++;
						CToolFunctions.NextString(ref _sCfg, "|");
					}
					m_ItemLabelList = new string[_iCount];
					m_ItemDataList = new int[_iCount];

					_iCount = 0;
					_sCfg = (string)newValue;
					while(_sCfg != "")
					{
						string _sLine = CToolFunctions.NextString(ref _sCfg, "|");
						// Each key before "=" is converted with CToolFunctions.ToInt, and the
						// remainder becomes the label.
						m_ItemDataList[_iCount] = CToolFunctions.ToInt(CToolFunctions.NextString(ref _sLine, "="));
						m_ItemLabelList[_iCount] = _sLine;
						_iCount++;
					}
					// Picks the label whose key equals CheckValue. Example: "1=Auto|2=Manual" with
					// CheckValue 2 sets the text to "Manual". With no match, the text stays
					// unchanged.
					for(_iCount = 0; _iCount < m_ItemDataList.Length; _iCount++)
					{
						if (m_ItemDataList[_iCount] == m_CheckValue)
						{
							this.Text = m_ItemLabelList[_iCount];
							break;
						}
					}
					break;

				default:
					break;
			}
		}
		#endregion

		#region Interface IBaseVariable
		public bool ValidateVariable()
		{
			return false;
		}

        public string VariableName { get { return m_SDKVariable; } set { m_SDKVariable = value; } }
        /// <summary>
        /// Setting AccessType also overwrites the used type, which bypasses the container lookup.
        /// </summary>
        public enumSDKAccessType AccessType { get { return m_SDKAccessType; } set { m_SDKAccessType = value; m_UsedSDKAccessType = value; } }
        public bool ShowStatus { get { return m_ShowStatus; } set { m_ShowStatus = value; } }
        public enumSDKLabelUsage LabelUsage { get { return m_SDKLabelUsage; }
            set { m_SDKLabelUsage = value; }
        }
        
        public bool AutoWrite { get { return m_AutoWrite; }
            set { m_AutoWrite = value; }
        }

        /// <summary>
        /// Returns true when nothing is pending. Otherwise the font returns to regular and the flag
        /// clears. Only a checked button calls WriteVariable and returns its result; an unchecked
        /// changed button returns false.
        /// </summary>
        public bool WriteValue()
		{
			bool _ret = false;
            if (m_Changed == true && m_VariableWriter != null)
            {
                this.Font = new Font(this.Font, FontStyle.Regular);
				if (this.Checked)
				{
					// ActiveDisplay is read from the display manager, so InitializeControl must
					// have supplied one.
					_ret = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, m_DisplayManager.ActiveDisplay, m_SDKVariable, m_CheckValue );
				}
                m_Changed = false;
            }
            else
            {
                _ret = true;
            }
            return _ret;
		}

        public bool UseValidity { get { return m_UseValidity; } 
            set { m_UseValidity = value; } }

        /// <summary>
        /// Acts only when AutoWrite is off and an edit is pending, and returns true when it
        /// discarded one.
        /// </summary>
        public bool DiscardUnsavedChanges()
        {
			bool _ret = false;
            if (!m_AutoWrite && m_Changed == true)
            {
				// Only a button whose variable-derived state was checked is re-checked; the block
				// flag keeps this from counting as a new edit.
				if (m_Value)
				{
					m_ChangeBlocked = true;
					this.Checked = m_Value;
					m_ChangeBlocked = false;
				}
                this.Font = new Font(this.Font, FontStyle.Regular);
                m_Changed = false;
                _ret = true;
            }
            return _ret;
        }

		/// <summary>
		/// Supplies CheckValue only while checked; otherwise value is untouched and the result is
		/// false.
		/// </summary>
		public bool GetValue(ref object value) {
			bool _ret = false;
			if (this.Checked)
			{
				value = m_CheckValue;
				_ret = true;
			}
			return _ret;
		}

		public bool SetValue(object value)
		{
            return false;
		}
		#endregion

		#region Overrides

        /// <summary>
        /// Only user-driven changes are tracked. A check turns the font bold and writes immediately
        /// under AutoWrite; an uncheck only restores the regular font. The base call always runs,
        /// so CheckedChanged still fires for programmatic changes.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (m_ChangeBlocked == false)
            {
                m_Changed = true;
				if (this.Checked)
				{
					this.Font = new Font(this.Font, FontStyle.Bold);
					if (m_AutoWrite)
					{
						this.WriteValue();
					}
				}
				else
				{
					this.Font = new Font(this.Font, FontStyle.Regular);
				}
            }
			base.OnCheckedChanged (e);
        }

		/// <summary>
		/// Keeps the button's background in step with its parent's.
		/// </summary>
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged (e);
			if (this.Parent != null)
			{
				this.BackColor = this.Parent.BackColor;
			}
		}
		#endregion

		#region eigene
		/// <summary>
		/// Enabled only when the button is neither read-only nor locked.
		/// </summary>
		private void updateLockStatus()
		{
			if ((m_bReadonly == true) || (m_bLocked == true))
			{
				this.Enabled = false;
			}
			else
			{
				this.Enabled = true;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Compared on each VALUE update, written by WriteValue and used to pick the label.
		/// Changing it does not re-evaluate Checked or Text until the next update arrives.
		/// </summary>
		public int CheckValue
		{
			get { return m_CheckValue; }
			set { m_CheckValue = value; }
		}

		/// <summary>
		/// Read only in InitializeControl, so it must be set before that call.
		/// </summary>
		public EnumBaseLabelType LabelType
		{
			get { return m_SDKLabelType; }
			set { m_SDKLabelType = value; }
		}
		#endregion

	}
}
