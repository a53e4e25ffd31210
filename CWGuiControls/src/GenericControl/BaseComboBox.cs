/*
 * A combo box that shows one SDK variable as a choice from a list and writes the user's choice
 * back. A container calls InitializeControl once, which registers an optional item-list observer
 * and a value observer with the component manager; callbacks are moved onto the UI thread and
 * routed by observer id to item or value handling. Item lists arrive as '|'-separated 'data=text'
 * entries, and m_ItemDataList maps each list index to its data value, so SetItem and GetItemData
 * translate between variable values and selections. A user selection marks the control changed and
 * is written at once when AutoWrite is on; otherwise it is written later by WriteValue or reverted
 * by DiscardUnsavedChanges. m_ChangeBlocked is set around every selection the code makes itself,
 * so only user selections count as edits.
 */
namespace CWGuiControls.GenericControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using CWGenericSDKModule;
    using SDKTYPELIBLib;

    [ComVisible(false)]
    public class BaseComboBox : ComboBox, IBaseVariableManager, IXPObserverCallback, IBaseVariable, IXPLabelModuleObserverCallback
    {
        /// <summary>
        /// Captured in the constructor; updateLockStatus restores it when the control is neither
        /// read-only nor locked.
        /// </summary>
        private System.Drawing.Color m_DefBackColor;
        /// <summary>
        /// Captured with the colours; a read-only or locked control drops out of the tab order, and
        /// unlocking restores this value.
        /// </summary>
        private bool m_DefTabStop;

        /// <summary>
        /// Restored as the text colour when the to-be-written status clears.
        /// </summary>
        private Color m_DefForeColor;

        private Container components = null;
        /// <summary>
        /// When this stays empty, InitializeControl registers no observers and the control never
        /// receives values or items.
        /// </summary>
        private string m_SDKVariable = "";
        /// <summary>
        /// Comes from SDKComponentObserverDesc.GetNextId, is the key the observer is added under,
        /// and is what DoOnUpdate compares to route value, read-only, state and to-be-written
        /// updates.
        /// </summary>
        private int m_SDKVariableId = 0;

        /// <summary>
        /// Read only when ShowEnumItems is UseItemVariable: its value supplies the choice list
        /// instead of the label module.
        /// </summary>
        private string m_SDKItemVariable = "";
        /// <summary>
        /// Stays 0 when ShowEnumItems is None, because then no item observer is registered.
        /// </summary>
        private int m_SDKItemVariableId = 0;


        /// <summary>
        /// The AccessType setter writes this and m_UsedSDKAccessType together; only the second is
        /// used for observers and writes.
        /// </summary>
        private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;

        /// <summary>
        /// If this is UNDEFINED when InitializeControl runs, it is replaced by the access type of
        /// the parent container.
        /// </summary>
        private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        private string m_Scope = "GLOBAL";
        private enumSDKShowEnumItems m_SDKShowEnumItems = enumSDKShowEnumItems.None;

        private bool m_AutoWrite = true;
        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
        private IBaseVariableWriter m_VariableWriter = null;
        /// <summary>
        /// Null until the first item list arrives; while null, the variable value is taken directly
        /// as the list index.
        /// </summary>
        private long[] m_ItemDataList = null;

        /// <summary>
        /// The index last applied by SetItem; OnSelectedIndexChanged restores it while the control
        /// is read-only or locked.
        /// </summary>
        private int m_SelectedIndex = -1;
        /// <summary>
        /// True from a user selection until it is written or discarded; the bold font shows this
        /// state.
        /// </summary>
        private bool m_Changed = false;
        /// <summary>
        /// While set, OnSelectedIndexChanged returns at once, so selections made by SetItem or
        /// setComboItems are not taken as user edits and raise no SelectedIndexChanged event.
        /// </summary>
        private bool m_ChangeBlocked = false;

        private bool m_bReadOnly = false;
        private bool m_bLocked = false;

        private Color m_ReadonlyBackColor = Color.Empty;

        private bool m_UseValidity = true;

        /// <summary>
        /// The last device value, or -1 when it could not be converted; DiscardUnsavedChanges and
        /// setComboItems reselect from it.
        /// </summary>
        private long m_Value = -1;

        /// <summary>
        /// Used with BeginInvoke to run DoOnUpdate on the UI thread.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);

        /// <summary>
        /// The colours and tab stop are read right after construction, so the defaults restored on
        /// unlock are the ones in effect at that moment.
        /// </summary>
        public BaseComboBox()
        {
            InitializeComponent();
            this.m_DefForeColor = this.ForeColor;
            this.m_DefBackColor = this.BackColor;
            this.m_DefTabStop = this.TabStop;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // WriteValue writes only a selection still marked as changed, so this writes
                // nothing if that selection was already sent.
                if ((this.m_VariableWriter != null) && this.m_AutoWrite)
                {
                    this.WriteValue();
                }
            }
            // With the writer cleared, any later WriteValue call returns true without writing.
            this.m_VariableWriter = null;
            this.m_ComponentManager = null;
            this.m_DisplayManager = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region IBaseVariableManager
        /// <summary>
        /// Only the first call has any effect, because the component manager is stored there and
        /// checked; the display manager and writer set here are needed by WriteValue.
        /// </summary>
        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
        {
            if (this.m_ComponentManager == null)
            {
                this.m_ComponentManager = componentmanager;
                this.m_DisplayManager = displaymanager;
                this.m_VariableWriter = variablewriter;
                if (this.m_UsedSDKAccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
                {
                    this.m_UsedSDKAccessType = CToolFunctions.GetContainerAccessType(this.Parent);
                }
                if (this.m_SDKVariable != "")
                {
                    // The item observer is registered before the value observer, so choices can
                    // arrive before the first value. If the value comes first, setComboItems
                    // reselects it from the kept device value.
                    switch (this.m_SDKShowEnumItems)
                    {
                        // ValidItems and AllItems both observe the label module of the main
                        // variable and differ only in the update type requested; their lists
                        // arrive through IXPLabelModuleObserverCallback.
                        case enumSDKShowEnumItems.ValidItems:
                            this.m_SDKItemVariableId = SDKComponentObserverDesc.GetNextId();
                            componentmanager.AddComponent(this.m_SDKItemVariableId.ToString(), new CWLabelModuleObserver(this.m_UsedSDKAccessType, this.m_Scope, this.m_SDKVariable, this, this.m_SDKItemVariableId, new enumLabelModuleObserverType[] { enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATEVALIDLABELS }));
                            break;

                        case enumSDKShowEnumItems.AllItems:
                            this.m_SDKItemVariableId = SDKComponentObserverDesc.GetNextId();
                            componentmanager.AddComponent(this.m_SDKItemVariableId.ToString(), new CWLabelModuleObserver(this.m_UsedSDKAccessType, this.m_Scope, this.m_SDKVariable, this, this.m_SDKItemVariableId, new enumLabelModuleObserverType[] { enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS }));
                            break;

                        // Here the list comes from the value of a separate variable, delivered
                        // through IXPObserverCallback and routed by m_SDKItemVariableId.
                        case enumSDKShowEnumItems.UseItemVariable:
                            this.m_SDKItemVariableId = SDKComponentObserverDesc.GetNextId();
                            componentmanager.AddComponent(this.m_SDKItemVariableId.ToString(), new CWSingleObserver(this.m_UsedSDKAccessType, this.m_SDKItemVariable, this, this.m_SDKItemVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE }));
                            break;
                    }
                    this.m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
                    // One observer carries the value, read-only state, validity state and
                    // to-be-written status; DoOnUpdateValue handles each kind.
                    componentmanager.AddComponent(this.m_SDKVariableId.ToString(), new CWSingleObserver(this.m_UsedSDKAccessType, this.m_SDKVariable, this, this.m_SDKVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN }));
                }
            }
        }

        /// <summary>
        /// Lock and Unlock only set m_bLocked; read-only state from the device is kept separately,
        /// and the control stays uneditable while either flag is set.
        /// </summary>
        void IBaseVariableManager.Lock()
        {
            this.m_bLocked = true;
            this.updateLockStatus();
        }

        void IBaseVariableManager.Unlock()
        {
            this.m_bLocked = false;
            this.updateLockStatus();
        }
        #endregion

        #region IBaseVariable
        /// <summary>
        /// Always false, so BaseContainerControl.ValidateValues never waits for an error report
        /// about this control.
        /// </summary>
        public bool ValidateVariable()
        {
            return false;
        }

        public string VariableName
        {
            get
            {
                return this.m_SDKVariable;
            }
            set
            {
                this.m_SDKVariable = value;
            }
        }

        public enumSDKAccessType AccessType
        {
            get
            {
                return this.m_SDKAccessType;
            }
            set
            {
                this.m_SDKAccessType = value;
                this.m_UsedSDKAccessType = value;
            }
        }

        /// <summary>
        /// Status display is not supported: the getter is always false and the setter does nothing.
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
                return enumSDKLabelUsage.Text;
            }
            set
            {
            }
        }

        public bool AutoWrite
        {
            get
            {
                return this.m_AutoWrite;
            }
            set
            {
                this.m_AutoWrite = value;
            }
        }

        /// <summary>
        /// Converts the selection to a variable value with GetItemData and hands it to the writer
        /// together with the active display. It returns true when there is nothing to write or no
        /// writer.
        /// </summary>
        public bool WriteValue()
        {
            bool bResult = false;

            if (this.m_Changed && (this.m_VariableWriter != null))
            {
                bResult = this.m_VariableWriter.WriteVariable(this.m_UsedSDKAccessType, this.m_DisplayManager.ActiveDisplay, this.m_SDKVariable, this.GetItemData());
                // The bold marker and m_Changed are cleared whatever WriteVariable returned.
                this.Font = new Font(this.Font, FontStyle.Regular);
                this.m_Changed = false;
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }

        public bool UseValidity
        {
            get
            {
                return this.m_UseValidity;
            }
            set
            {
                this.m_UseValidity = value;
            }
        }

        /// <summary>
        /// Acts only with AutoWrite off, since with AutoWrite on every edit is written at once. It
        /// reselects the last device value without raising an edit and returns true only if
        /// something was reverted.
        /// </summary>
        public bool DiscardUnsavedChanges()
        {
            bool bResult = false;

            if (!this.m_AutoWrite && this.m_Changed)
            {
                this.m_ChangeBlocked = true;
                this.SetItem(this.m_Value);
                this.m_ChangeBlocked = false;
                this.Font = new Font(this.Font, FontStyle.Regular);
                this.m_Changed = false;
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// Returns false, so BaseContainerControl.GetCurrentValue finds no value here and searches
        /// on.
        /// </summary>
        public bool GetValue(ref object value)
        {
            return false;
        }

        public bool SetValue(object value)
        {
            return false;
        }
        #endregion IBaseVariable

        #region IXPObserverCallback
        /// <summary>
        /// The item id is checked first; both ids come from GetNextId in InitializeControl.
        /// </summary>
        private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            if (iVariable == this.m_SDKItemVariableId)
            {
                DoOnUpdateItems(enObserver, newValue);
            }
            else if (iVariable == this.m_SDKVariableId)
            {
                DoOnUpdateValue(enObserver, newValue);
            }
        }

        private void DoOnUpdateItems(enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                    // The item variable's value must be a string in the '|' and '=' format that
                    // setComboItems parses.
                    this.setComboItems((string)newValue);
                    break;
            }
        }

        private void DoOnUpdateValue(enumSDKStdAttributeObserver enObserver, object newValue)
        {
            long itemdata = -1;

            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                    // A value Convert.ToInt64 cannot convert falls back to -1, which clears the
                    // selection unless -1 is itself one of the items' data values.
                    try
                    {
                        itemdata = Convert.ToInt64(newValue);
                    }
                    catch
                    {
                        itemdata = -1;
                    }
                    this.m_ChangeBlocked = true;
                    this.SetItem(itemdata);
                    this.m_ChangeBlocked = false;
                    // Stored after selecting, so a later item list or discard can reselect this
                    // device value.
                    this.m_Value = itemdata;
                    break;

                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE:
                    // READONLY makes the control read-only. Every other value makes the control
                    // editable again.
                    if ((int)newValue == (int)enumSDKReadonlyStatusType.SDKREADONLYSTATUS_READONLY)
                    {
                        this.m_bReadOnly = true;
                    }
                    else
                    {
                        this.m_bReadOnly = false;
                    }
                    this.updateLockStatus();
                    break;

                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
                    // The validity state switches visibility only when UseValidity is on; newValue
                    // must be a bool.
                    if (this.m_UseValidity)
                    {
                        this.Visible = (bool)newValue;
                    }
                    break;

                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN:
                    // Text turns CConsts.CCOLOR_TOBEWRITTEN while the variable is pending a write
                    // and returns to the default colour otherwise.
                    if ((enumSDKObserverStatusType)newValue == enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_TOBEWRITTEN)
                    {
                        this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
                    }
                    else
                    {
                        this.ForeColor = this.m_DefForeColor;
                    }
                    break;
            } //switch
        }

        /// <summary>
        /// Updates may arrive on another thread; BeginInvoke queues them on the UI thread without
        /// waiting, and a disposed control ignores them.
        /// </summary>
        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            if (!this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    DoOnUpdateDelegate delegateObject = new DoOnUpdateDelegate(this.DoOnUpdate);
                    this.BeginInvoke(delegateObject, new object[] { iVariable, enObserver, newValue });
                }
                else
                {
                    this.DoOnUpdate(iVariable, enObserver, newValue);
                }
            }
        }
        #endregion // IXPObserverCallback

        #region IXPLabelModuleObserverCallback
        /// <summary>
        /// Every label module update replaces the whole list, whatever its observer type.
        /// </summary>
        private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
        {
            this.setComboItems((string)newValue);
        }

        void IXPLabelModuleObserverCallback.OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
        {
            if (!this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    DoOnUpdateLabelModuleDelegate delegateObject = new DoOnUpdateLabelModuleDelegate(this.DoOnUpdateLabelModule);
                    this.BeginInvoke(delegateObject, new object[] { iVariable, enObserver, newValue });
                }
                else
                {
                    this.DoOnUpdateLabelModule(iVariable, enObserver, newValue);
                }
            }
        }
        #endregion // IXPLabelModuleObserverCallback

        #region public properties
        public enumSDKShowEnumItems ShowEnumItems
        {
            get
            {
                return this.m_SDKShowEnumItems;
            }
            set
            {
                this.m_SDKShowEnumItems = value;
            }
        }

        public string ItemVariable
        {
            get
            {
                return this.m_SDKItemVariable;
            }
            set
            {
                this.m_SDKItemVariable = value;
            }
        }

        public string Scope
        {
            get
            {
                return this.m_Scope;
            }
            set
            {
                this.m_Scope = value;
            }
        }

        public Color ReadOnlyBackColor
        {
            get
            {
                return this.m_ReadonlyBackColor;
            }
            set
            {
                this.m_ReadonlyBackColor = value;
            }
        }
        #endregion // public properties

        #region private methods
        /// <summary>
        /// While read-only or locked, a selection the user makes is undone by restoring
        /// m_SelectedIndex. Otherwise, unless blocked, the control is marked changed in bold, and
        /// with AutoWrite on the choice is written at once.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.m_bReadOnly || this.m_bLocked)
            {
                this.SelectedIndex = this.m_SelectedIndex;
            }
            else
            {
                if (this.m_ChangeBlocked)
                {
                    return;
                }
                this.Font = new Font(this.Font, FontStyle.Bold);
                this.m_Changed = true;
                if (this.m_AutoWrite)
                {
                    this.WriteValue();
                }
            }
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Swallows keys while read-only or locked; mouse selections are undone in
        /// OnSelectedIndexChanged instead.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.m_bReadOnly || this.m_bLocked)
            {
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Finds the index whose data equals itemdata and selects it, or clears the selection when
        /// there is none. Example: with data list [10, 20, 30], 20 selects index 1 and 25 gives -1
        /// and no selection; with no list, 2 selects index 2 if at least three items exist.
        /// </summary>
        private object SetItem(long itemdata)
        {
            object selectedItem = null;
            int valueindex = -1;

            if (this.m_ItemDataList == null)
            {
                valueindex = (int)itemdata;
            }
            else
            {
                for (int i = 0; i < this.m_ItemDataList.Length; i++)
                {
                    if (this.m_ItemDataList[i] == itemdata)
                    {
                        valueindex = i;
                        break;
                    }
                }
            }

            if ((valueindex >= 0) && (valueindex < this.Items.Count))
            {
                selectedItem = this.Items[valueindex];
            }
            else
            {
                valueindex = -1;
            }
            this.SelectedItem = selectedItem;
            this.m_SelectedIndex = valueindex;
            return selectedItem;
        }

        /// <summary>
        /// The inverse of SetItem: with data list [10, 20, 30], index 1 gives 20; no selection (-1)
        /// gives -1; with no list, the index itself is returned.
        /// </summary>
        private long GetItemData()
        {
            long itemdata = this.SelectedIndex;

            if (this.m_ItemDataList != null)
            {
                if ((itemdata >= 0) && (itemdata < this.m_ItemDataList.Length))
                {
                    itemdata = this.m_ItemDataList[itemdata];
                }
                else
                {
                    itemdata = -1;
                }
            }

            return itemdata;
        }

        /// <summary>
        /// When read-only or locked, the background is ReadOnlyBackColor, or the parent's colour if
        /// that is Color.Empty, so a parent must be set here; unlocking restores the captured
        /// defaults.
        /// </summary>
        private void updateLockStatus()
        {
            if (this.m_bReadOnly || this.m_bLocked)
            {
                if (this.m_ReadonlyBackColor == Color.Empty)
                {
                    this.BackColor = this.Parent.BackColor;
                }
                else
                {
                    this.BackColor = this.m_ReadonlyBackColor;
                }
                this.TabStop = false;
            }
            else
            {
                this.BackColor = this.m_DefBackColor;
                this.TabStop = this.m_DefTabStop;
            }
        }

        /// <summary>
        /// Rebuilds the list from a string such as '1=Off|2=On': data [1, 2] and items 'Off' and
        /// 'On'. A first pass counts the entries to size m_ItemDataList, and a second pass fills
        /// it. The text before '=' must convert with Convert.ToInt32, or a FormatException is
        /// thrown.
        /// </summary>
        private void setComboItems(string newItems)
        {
            long itemdata = -1;

            // Chosen before the list is cleared: a pending user choice is read through the old
            // list, otherwise the last device value is used. m_Changed stays as it was.
            itemdata = this.m_Changed ? this.GetItemData() : this.m_Value;

            int c = 0;
            string tmpItems = newItems;
            while (tmpItems != "")
            {
                c++;
                CToolFunctions.NextString(ref tmpItems, "|");
            }


            // Blocks edit handling across Clear and Add, since clearing the list changes the
            // selection.
            this.m_ChangeBlocked = true;
            this.Items.Clear();
            this.m_ItemDataList = new long[c];
            c = 0;
            tmpItems = newItems;
            while (tmpItems != "")
            {
                string tmpListcontent = CToolFunctions.NextString(ref tmpItems, "|");
                this.m_ItemDataList[c] = Convert.ToInt32(CToolFunctions.NextString(ref tmpListcontent, "="));
                this.Items.Add(tmpListcontent);
                c++;
            }
            // Reselects the device value, or the user's unsaved choice. If it is not among the new
            // choices, the selection is cleared.
            this.SetItem(itemdata);
            this.m_ChangeBlocked = false;
        }
        #endregion // private methods
    }
}
