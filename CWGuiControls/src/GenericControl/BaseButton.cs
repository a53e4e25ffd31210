/*
 * Binds a WinForms button to one SDK variable. InitializeControl registers the button as an
 * observer for value, read-only, state and label attributes. Updates from any thread are
 * marshalled to the UI thread and recolour, enable, hide or relabel the button. A click writes the
 * constant 1 to the variable through the variable writer, whatever AutoWrite is set to. Lock state
 * and read-only state are kept separately and combined, so either one disables the button.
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
	public class BaseButton : Button,
		IBaseVariableManager, 
		IXPObserverCallback,
		IXPLabelModuleObserverCallback,
		IBaseVariable
	{
		private System.ComponentModel.Container components = null;
		private string							m_SDKVariable							= "";
		/// <summary>
		/// Chooses where incoming label text goes: the button text, the parent's tooltip, or both.
		/// </summary>
		private enumSDKLabelUsage               m_SDKLabelUsage                     = enumSDKLabelUsage.Text;
		private enumSDKAccessType				m_SDKAccessType							= enumSDKAccessType.SDKACCESSTYPE_APPL;
		/// <summary>
		/// Access type actually used for registration and writes; it starts as AccessType but is
		/// replaced by the container's type when it is undefined at initialization.
		/// </summary>
		private enumSDKAccessType				m_UsedSDKAccessType						= enumSDKAccessType.SDKACCESSTYPE_APPL;
		/// <summary>
		/// Id allocated at initialization; its string form is the key the observer is registered
		/// under with the component manager.
		/// </summary>
		private int								m_SDKVariableId							= 0;

		private IXPComponentManager						m_ComponentManager		= null;
		private IBaseDisplayManager						m_DisplayManager		= null;
		private IBaseVariableWriter						m_VariableWriter		= null;

		private bool									m_AutoWrite				= true;
		/// <summary>
		/// Set only for the span of a click so that WriteValue actually writes.
		/// </summary>
		private bool									m_Changed				= false;
		/// <summary>
		/// Read-only comes from the SDK and locked comes from Lock/Unlock; updateLockStatus enables
		/// the button only when both are false.
		/// </summary>
		private bool									m_bReadonly				= false;
		private bool									m_bLocked				= false;

		/// <summary>
		/// Back colour at construction, restored when the observed value turns false.
		/// </summary>
		private Color									m_DefColor				= Color.Empty;

		private Color									m_ValueColor			= Color.Empty;
		private bool									m_UseValueColor			= false;
		private bool                                    m_UseValidity           = true;

		public BaseButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Captured after InitializeComponent so the default colour reflects the control's
			// initial BackColor.
			m_DefColor = this.BackColor;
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

				// Flushes a pending write before the writer reference is dropped below; with
				// AutoWrite off nothing is written on dispose.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region IBaseVariableManager Member
		/// <summary>
		/// Must run after the button is parented, because an undefined access type is resolved from
		/// the Parent container. Without a variable name the managers are still stored but no
		/// observer is registered, so the button receives no updates.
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
															 enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL };
				
				m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

				componentmanager.AddComponent(m_SDKVariableId.ToString(), 
												   new CWSingleObserver(m_UsedSDKAccessType, 
																		m_SDKVariable, 
																		this, 
																		m_SDKVariableId, 
																		stdattr));
			}	
		}

		/// <summary>
		/// Lock and Unlock only set the flag; the read-only flag still applies, so Unlock leaves
		/// the button disabled while the variable is read-only.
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

		#region IXPObserverCallback Member
		private delegate void  DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		/// <summary>
		/// Observer callbacks may arrive on a non-UI thread; BeginInvoke queues DoOnUpdate on the
		/// control's thread without blocking the caller, and disposed controls ignore the update.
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
					// The value only drives colour when a distinct ValueColor is set and
					// UseValueColor is on; for example value 1 converts to true and paints
					// ValueColor, 0 restores the default.
					if ((m_ValueColor != m_DefColor) && (m_UseValueColor))
					{ 
						if (Convert.ToBoolean(newValue))
						{ 
							this.BackColor = m_ValueColor;
						}
						else
						{	
							this.BackColor = m_DefColor;
						}
					}
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE:
					// Any read-only status other than SDKREADONLYSTATUS_READONLY makes the
					// variable writable again.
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
					// With UseValidity off, the state attribute is ignored and visibility stays
					// under the form's control.
					if (m_UseValidity)
					{ 
						this.Visible = Convert.ToBoolean(newValue);
					}
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TEXT:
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
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL:
					((IXPLabelModuleObserverCallback)this).OnUpdate(iVariable, enumLabelModuleObserverType.LABELMODULEOBSERVER_LABEL, newValue);
					break;
				default:
					break;
			}
		}
		#endregion

		#region IXPLabelModuleObserverCallback
		private delegate void DoOnLabelUpdateDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		void IXPLabelModuleObserverCallback.OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new DoOnLabelUpdateDelegate(DoOnLabelUpdate), new Object[] { iVariable, enObserver, newValue});
				}
				else
				{
					this.DoOnLabelUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		
		/// <summary>
		/// When LabelUsage includes a tooltip but the parent offers no tooltip interface, the
		/// tooltip part is skipped silently.
		/// </summary>
		private void  DoOnLabelUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			IBaseTooltip tip = null;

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
				// Setting AccessType overrides any container-derived access type used so far.
				m_UsedSDKAccessType = value;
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
		/// Button has no status display: the getter always returns false and the setter discards
		/// the value.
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
                return m_SDKLabelUsage;
            }
            set
            {
                m_SDKLabelUsage = value;
            }
        }

		/// <summary>
		/// Returns true when there is nothing to write. Otherwise it returns the writer's result,
		/// targeting the display manager's active display, and clears m_Changed whatever the
		/// result.
		/// </summary>
		public bool WriteValue()
		{
			bool ret = false;

			if ( (m_Changed) && (m_VariableWriter != null))
			{ 
				ret = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, 
													 m_DisplayManager.ActiveDisplay, 
													 m_SDKVariable,
													 1);
		
				m_Changed = false;
			}
			else
			{ 
				ret = true;
			}
			return ret;
		}

		#endregion

		#region Public Member, Properties
		public Color ValueColor
		{ 
			get
			{ 
				return m_ValueColor;
			}

			set
			{ 
				m_ValueColor = value;
			}
		}

		public bool UseValueColor
		{ 
			get
			{ 
				return m_UseValueColor;
			}

			set
			{ 
				m_UseValueColor = value;
			}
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
		#endregion

		#region IBaseVariable implementation
		public bool DiscardUnsavedChanges()
		{
			bool ret				= false;

			return ret;

		}

		public bool GetValue(ref object value)
		{
			bool ret				= false;
			return ret;
		}

		public bool SetValue(object value)
		{
			bool ret				= false;
			return ret;
		}
		#endregion
		#region Event functions
		/// <summary>
		/// Keeps the button background in step with the parent, so a parent colour change overrides
		/// the current value colour.
		/// </summary>
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged (e);
			if (this.Parent != null)
			{ 
				this.BackColor = this.Parent.BackColor;
			}

		}

		/// <summary>
		/// The sequence set, write, reset makes every click write 1 immediately; m_Changed never
		/// stays true after a click, so Dispose has nothing pending to flush.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			m_Changed = true;
			this.WriteValue();
			m_Changed = false;			
		}
		#endregion

		#region private helper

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
