/*
 * Binds a WinForms check box to one boolean SDK variable. After InitializeControl registers it as
 * an observer, SDK value updates set Checked without being treated as user edits. User edits are
 * shown in a bold font and either written at once (AutoWrite) or held until WriteValue or
 * DiscardUnsavedChanges. The last value received from the SDK is remembered so that a pending edit
 * can be reverted. A to-be-written status recolours the text, and read-only or locked state
 * disables the box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	[ComVisible(false)] 
	public class BaseCheckBox : CheckBox, 
		IBaseVariableManager, IXPObserverCallback,
		IBaseVariable,
		IXPLabelModuleObserverCallback
	{
		private System.ComponentModel.Container components = null;
		private string							m_SDKVariable		= "";
		private enumSDKAccessType				m_SDKAccessType		= enumSDKAccessType.SDKACCESSTYPE_APPL;
		private enumSDKAccessType				m_UsedSDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
		private enumSDKLabelUsage               m_SDKLabelUsage     = enumSDKLabelUsage.Text;
		private int								m_SDKVariableId		= 0;

		private IXPComponentManager				m_ComponentManager	= null;
		private IBaseDisplayManager				m_DisplayManager	= null;
		private IBaseVariableWriter				m_VariableWriter	= null;

		private bool							m_AutoWrite			= true;
		private bool							m_Changed			= false;
		/// <summary>
		/// While true, OnCheckedChanged ignores changes to Checked; it is set around every
		/// programmatic assignment so that SDK values are not written back.
		/// </summary>
		private bool							m_ChangeBlocked		= false;
		private bool							m_ShowStatus		= true;
		private bool							m_bReadonly			= false;
		private bool							m_bLocked			= false;
		/// <summary>
		/// Fore colour at construction, restored when the to-be-written status clears.
		/// </summary>
		private Color							m_DefForeColor;
		private bool                            m_UseValidity       = true;
		/// <summary>
		/// Last value received from the SDK; DiscardUnsavedChanges reverts to it.
		/// </summary>
		private bool							m_Value				= false;
		public BaseCheckBox()
		{
			// Required for Windows.Forms ClassDesigner support
			//
			InitializeComponent();

			m_DefForeColor = this.ForeColor;
		}

		/// <summary>
		/// Ressourcen bereinigen
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// A pending user edit is written on dispose only when AutoWrite is on; otherwise
				// it is lost.
				if (m_VariableWriter != null && m_AutoWrite)
				{
					WriteValue();
				}
			}

			m_VariableWriter        = null;
			m_ComponentManager      = null;
			m_DisplayManager        = null;

			base.Dispose( disposing );
		}

        #region Component Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung - 
		/// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region IBaseVariableManager Member
		/// <summary>
		/// Registers one extra attribute compared with a plain button, TOBEWRITTEN, which drives
		/// the status colouring. Without a variable name no observer is registered.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager,
			IBaseDisplayManager displaymanager, 
			IBaseVariableWriter variablewriter)
		{
			m_ComponentManager		= componentmanager;
			m_DisplayManager		= displaymanager;
			m_VariableWriter		= variablewriter;

			if (m_UsedSDKAccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
			{
				m_UsedSDKAccessType = CToolFunctions.GetContainerAccessType(this.Parent);
			}

			if (m_SDKVariable != "")
			{ 
				enumSDKStdAttributeObserver [] stdattr = { enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE,
															 enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE,
															 enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE,
															 enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL,
															 enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN};
				
				m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

				componentmanager.AddComponent(m_SDKVariableId.ToString(), 
												   new CWSingleObserver(m_UsedSDKAccessType, 
																		m_SDKVariable, 
																		this, 
																		m_SDKVariableId, 
																		stdattr));
			}	
		}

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

		#region IXPObserverCallback Member
		private delegate void  DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		/// <summary>
		/// Marshals observer callbacks to the UI thread with BeginInvoke; updates that arrive after
		/// disposal are dropped.
		/// </summary>
		void IXPObserverCallback.OnUpdate(int iVariable,enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new Object[] { iVariable, enObserver, newValue});
				}
				else
				{
					this.DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		private void  DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			 IBaseTooltip tip = null;

			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
					// Checked is set under the block flag, so this SDK-originated change raises
					// CheckedChanged without setting m_Changed or bolding the font.
					m_ChangeBlocked = true;
					this.Checked	= Convert.ToBoolean(newValue);
					m_Value			= this.Checked;
					m_ChangeBlocked = false;
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE:
					if (Convert.ToInt32(newValue) == (int)enumSDKReadonlyStatusType.SDKREADONLYSTATUS_READONLY)
					{ 
						m_bReadonly = true;
					}
					else
					{
						m_bReadonly	= false;
					}
					updateLockStatus();
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
					if (m_UseValidity)
					{ 
						this.Visible = Convert.ToBoolean(newValue);
					}
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN:
					// With ShowStatus off, TOBEWRITTEN updates are ignored and the fore colour is
					// left as it is.
					if (m_ShowStatus)
					{ 
						if (Convert.ToInt32(newValue) == (int)enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_TOBEWRITTEN)
						{ 
							this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
						}
						else
						{
							this.ForeColor = m_DefForeColor;
						}
					}
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL:
					switch (m_SDKLabelUsage)
					{
						case enumSDKLabelUsage.Text:
							this.Text = newValue.ToString();
							break;
						case enumSDKLabelUsage.Tooltip:
							tip = CToolFunctions.GetToolTipInterface(this.Parent);
							if (tip != null)
							{
								tip.SetTooltip(this, newValue.ToString());
							}
							break;
						case enumSDKLabelUsage.TextAndTooltip:
							this.Text = newValue.ToString();
							tip = CToolFunctions.GetToolTipInterface(this.Parent);
							if (tip != null)
							{
								tip.SetTooltip(this, newValue.ToString());
							}
							break;

					}
					break;
				default:
					break;
			}

		}
		#endregion

		#region IXPLabelObserverCallback
		private delegate void  DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		/// <summary>
		/// Re-dispatches label-module updates through DoOnUpdate as a TEXT attribute, ignoring the
		/// label-module observer type.
		/// </summary>
		private void  DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			DoOnUpdate(iVariable, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TEXT, newValue);
		}
		void IXPLabelModuleObserverCallback.OnUpdate(int iVariable,enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new DoOnUpdateLabelModuleDelegate(DoOnUpdateLabelModule), new Object[] { iVariable, enObserver, newValue});
				}
				else
				{
					this.DoOnUpdateLabelModule(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion
		#region IBaseVariable Member

		public bool ValidateVariable()
		{
			return false;
		}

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
				m_SDKAccessType		= value;
				m_UsedSDKAccessType = value;
			}
		}

		public bool ShowStatus
		{
			get
			{
				return m_ShowStatus;
			}
			set
			{
				m_ShowStatus = value;
			}
		}

        public enumSDKLabelUsage LabelUsage
        {
            get
            {
                return m_SDKLabelUsage;
            }
            set
            {
                m_SDKLabelUsage = value;
            }
        }

		public bool AutoWrite
		{
			get
			{
				return m_AutoWrite;
			}
			set
			{
				m_AutoWrite = value;
			}
		}

		/// <summary>
		/// Writes 1 for checked and 0 for unchecked, and clears the bold pending marker first. With
		/// no pending change or no writer it returns true without writing. m_Changed is cleared
		/// whatever the writer returns.
		/// </summary>
		public bool WriteValue()
		{
			bool ret = false;

			if ((m_Changed) && (m_VariableWriter != null))
			{ 
				this.Font = new Font(this.Font, FontStyle.Regular);
				ret = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, 
							m_DisplayManager.ActiveDisplay, 
							m_SDKVariable,
							(this.Checked) ?  1 : 0);
		
				m_Changed = false;
			}
			else
			{ 
				ret = true;
			}
			return ret;
		}

		#endregion

		#region IBaseVariable implementation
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

		/// <summary>
		/// Reverts only when AutoWrite is off and an edit is pending, and returns true only in that
		/// case. For example, SDK value false, user checks the box, discard sets Checked back to
		/// false under the block flag so nothing is written.
		/// </summary>
		public bool DiscardUnsavedChanges()
		{
			bool ret		= false;

			if (!m_AutoWrite)
			{ 
				if ( m_Changed )
				{ 
					m_ChangeBlocked = true;
					this.Checked = m_Value;
					m_ChangeBlocked = false;

					this.Font = new Font(this.Font, FontStyle.Regular);
					m_Changed = false;
					ret = true;
				}
			}
			return ret;

		}

		public bool GetValue(ref object value)
		{
			bool ret		= false;
			return ret;
		}

		public bool SetValue(object value)
		{
			bool ret		= false;
			return ret;
		}
		#endregion

		#region Event functions
		/// <summary>
		/// For a user edit, bold marks the unwritten change, and with AutoWrite the write happens
		/// before subscribers of CheckedChanged are notified by the base call.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (!m_ChangeBlocked)
			{
				this.Font = new Font(this.Font, FontStyle.Bold);
				m_Changed = true;

				if (m_AutoWrite)
				{
					WriteValue();
				}
			}
			base.OnCheckedChanged (e);
		}


		/// <summary>
		/// Follows the parent's background colour whenever it changes.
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

		#region private helper

		/// <summary>
		/// Disabled while either read-only or locked holds; each flag is cleared only by its own
		/// source.
		/// </summary>
		private void updateLockStatus()
		{
			if ((m_bReadonly) || (m_bLocked))
			{ 
				this.Enabled = false;
			}
			else
			{ 
				this.Enabled = true;
			}
		}
		#endregion
	}
}
