/*
 * Shows an SDK variable as the group box caption. InitializeControl registers observers whose
 * callbacks, moved to the UI thread, set Text and, with UseValidity, Visible. LabelType decides
 * which observers are registered. For ValueEnum, a list from the label module turns raw values
 * into labels. The IBaseVariable write members are stubs, so the box takes part in bulk operations
 * without writing or reading anything.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGenericSDKModule;

namespace CWGuiControls.GenericControl
{
	[ComVisible(false)]
	public class BaseGroupBox : System.Windows.Forms.GroupBox, IBaseVariableManager, IXPObserverCallback, IBaseVariable, IXPLabelModuleObserverCallback
	{
		public BaseGroupBox()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		
		#region Designer Extensions (SDK part)
		//sdk
		public EnumBaseLabelType LabelType
		{
			get
			{
				return m_SDKLabelType;
			}
			set
			{
				m_SDKLabelType = value;
			}
		}

		#endregion

		#region Dispose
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
			m_ItemDataList = null;
			m_ItemLabelList = null;
			m_ComponentManager = null;
			m_DisplayManager = null;
			base.Dispose( disposing );
		}

		#endregion

		#region Designer Extension Attributes
		private System.ComponentModel.Container components = null;
		//sdk
		private string m_SDKVariable = "";
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
		/// <summary>
		/// This is the access type passed to the observers. InitializeControl replaces it with the
		/// container's type only when it is UNDEFINED, while AccessType keeps returning the value
		/// that was set.
		/// </summary>
		private SDKTYPELIBLib.enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
		/// <summary>
		/// Holds the Id of the last observer registered. A ValueEnum or Label box overwrites it
		/// with the label-module Id.
		/// </summary>
		private int m_SDKVariableId = 0;
		private EnumBaseLabelType m_SDKLabelType = EnumBaseLabelType.Label;
		#endregion

		#region SDK write extensions
		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		/// <summary>
		/// Parallel arrays filled by UPDATELABELS: index i maps a raw value to its label. Both stay
		/// null until the first such notification.
		/// </summary>
		private string [] m_ItemDataList = null;
		private string[] m_ItemLabelList = null;
		//----------------------------------------------------------------------
		//default scope to global
		private string m_Scope = "GLOBAL";
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region IBaseVariableManager (SDK write part)
		/// <summary>
		/// Nothing is registered when VariableName is empty. Otherwise a CWSingleObserver watches
		/// STATE, plus UNIT for a Unit box or VALUE for Value and ValueEnum. A Label box gets STATE
		/// only and takes its text from the label module. Each observer gets a fresh Id that serves
		/// both as the manager key and as the callback Id. Child controls are not initialised here.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			bool bVal = true;
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			//set the acces type properly
			if (m_UsedSDKAccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
			{
				// Parent supplies the access type only after AccessType was set to UNDEFINED,
				// because the field starts as APPL.
				m_UsedSDKAccessType = CToolFunctions.GetContainerAccessType(Parent);
			}
			if (m_SDKVariable != "")
			{
				enumSDKStdAttributeObserver eventtype;
				switch(m_SDKLabelType)
				{
					case EnumBaseLabelType.Unit:
						eventtype = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT;
						break;
					case EnumBaseLabelType.ValueEnum:
					case EnumBaseLabelType.Value:
						eventtype = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE;
						break;
					default:
						bVal = false;
						eventtype = enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL;
						break;
				}
				m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
				if (bVal)
				{
					//value and valid observers
					componentmanager.AddComponent(m_SDKVariableId.ToString(),new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, this, m_SDKVariableId,new enumSDKStdAttributeObserver[]{eventtype,enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE}));
				}
				else
				{
					//valid observers
					componentmanager.AddComponent(m_SDKVariableId.ToString(),new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, this, m_SDKVariableId,new enumSDKStdAttributeObserver[]{enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE}));
				}
				// ValueEnum adds UPDATELABELS so the value-to-label list arrives. Both types also
				// take LABEL, which sets the caption through DoOnUpdate.
				if (m_SDKLabelType == EnumBaseLabelType.ValueEnum || m_SDKLabelType == EnumBaseLabelType.Label)
				{
					m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
					//enum data contains many unit observes
					if (m_SDKLabelType == EnumBaseLabelType.ValueEnum)
					{
						componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWLabelModuleObserver(m_UsedSDKAccessType,m_Scope,m_SDKVariable, this, m_SDKVariableId, new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELMODULEOBSERVER_LABEL,enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS}));
					}
					else
					{
						componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWLabelModuleObserver(m_UsedSDKAccessType,m_Scope,m_SDKVariable, this, m_SDKVariableId, new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELMODULEOBSERVER_LABEL}));
					}
				}
			}
		}
		//----------------------------------------------------------------------
		void IBaseVariableManager.Lock()
		{
		}
		//----------------------------------------------------------------------
		void IBaseVariableManager.Unlock()
		{
		}
		#endregion

		#region implementation IXPObserverCallback
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		/// <summary>
		/// iVariable is not used. Value, unit and label all become the caption. For a ValueEnum
		/// box, a raw value found in m_ItemDataList is replaced by the label at the same index;
		/// otherwise it is shown as is. Example: data {"0","1"} with labels {"Off","On"} turns
		/// value 1 into Text "On".
		/// </summary>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			string str = "";
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT:
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL:
					str = newValue.ToString();
					if (m_SDKLabelType == EnumBaseLabelType.ValueEnum && m_ItemDataList != null)
					{
						for (int i = 0; i < m_ItemDataList.Length; i++)
						{
							if (m_ItemDataList[i] == str)
							{
								str = m_ItemLabelList[i];
								break;
							}
						}
					}
					Text = str;
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
					// With UseValidity false, STATE values are ignored. Otherwise newValue must be
					// a bool, and it shows or hides the box.
					if (m_UseValidity)
					{
						this.Visible = (bool)newValue;
					}
					break;
			}
		}
		
		//----------------------------------------------------------------------
		void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Updates are dropped once the control is disposed. They are posted to the UI thread
			// with BeginInvoke when needed, and run at once otherwise.
			if (!this.IsDisposed)
			{
				// Make sure that this is done on the correct thread!
				if (this.InvokeRequired)
				{
					DoOnUpdateDelegate de = new DoOnUpdateDelegate(this.DoOnUpdate);
					this.BeginInvoke(de, new object[] {iVariable, enObserver, newValue});
				}
				else
				{
					this.DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion

		#region implementation IXPLabelModuleObserverCallback
		//----------------------------------------------------------------------
		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			int iDisplayMax = 0;
			string str, val;
			switch (enObserver)
			{
				case enumLabelModuleObserverType.LABELMODULEOBSERVER_LABEL:
					// LABEL takes the standard label path, so the ValueEnum mapping applies to it
					// too.
					DoOnUpdate(iVariable, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL, newValue);
					break;
				case enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS:
					//update items
					iDisplayMax = 0;
					// There are two passes over the same string. The first only counts the pieces
					// NextString takes off str until it is empty, so both arrays are sized once;
					// three pieces give length 3. The second pass splits each piece at "=": what
					// NextString returns becomes the data key, and what stays in val becomes the
					// label. An empty string gives two empty arrays.
					str = (string)newValue;
					while (str != "")
					{
						iDisplayMax++;
						CToolFunctions.NextString(ref str, "|");
					}
					// Any earlier list is replaced, not merged.
					m_ItemLabelList = new string[iDisplayMax];
					m_ItemDataList = new string[iDisplayMax];
					iDisplayMax = 0;
					str = (string)newValue;
					while (str != "")
					{
						val = CToolFunctions.NextString(ref str, "|");
						m_ItemDataList[iDisplayMax] = CToolFunctions.NextString(ref val, "=");
						m_ItemLabelList[iDisplayMax] = val;
						iDisplayMax++;
					}
					break;
			}
		}
		
		//----------------------------------------------------------------------
		void IXPLabelModuleObserverCallback.OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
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
		
		#region implementation IBaseSDKVariable
		//----------------------------------------------------------------------
		public bool ValidateVariable()
		{
			return false;
		}

		//----------------------------------------------------------------------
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

		//----------------------------------------------------------------------
		public enumSDKAccessType AccessType
		{
			get
			{
				return m_SDKAccessType;
			}
			set
			{
				// Setting this also resets the used type, so InitializeControl keeps this value
				// unless it is UNDEFINED.
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
			}
		}

		//----------------------------------------------------------------------
		public bool ShowStatus
		{
			get
			{
				// ShowStatus, LabelUsage and AutoWrite return fixed values, and their setters
				// ignore what is assigned.
				return false;
			}
			set
			{
			}
		}

		//----------------------------------------------------------------------
		public enumSDKLabelUsage LabelUsage
		{
			get
			{
				return enumSDKLabelUsage.Text;
			}
			set
			{
			}
		}

		//----------------------------------------------------------------------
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

		//----------------------------------------------------------------------
		public bool WriteValue()
		{
			// Nothing is written. Returning true means BaseDisplayControl.WriteValues is never
			// made false by this box.
			return true;
		}
		#endregion

		#region implementation IBaseSDKVariable write part
		//----------------------------------------------------------------------
		private bool m_UseValidity = true;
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
		
		//----------------------------------------------------------------------
		public bool DiscardUnsavedChanges()
		{
			// BaseDisplayControl.DiscardUsavedChanges never counts this box.
			return false;
		}
		
		//----------------------------------------------------------------------
		public bool GetValue(ref object value)
		{
			// GetCurrentValue skips this box even when its VariableName matches.
			return false;
		}
		
		//----------------------------------------------------------------------
		public bool SetValue(object value)
		{
			// The caption changes only through observer callbacks.
			return false;
		}
		#endregion
	}
}
