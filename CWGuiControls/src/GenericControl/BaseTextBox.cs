/*
 * Binds a Windows Forms text box to a named variable. InitializeControl registers observers, whose
 * updates arrive through OnUpdate, are moved to the UI thread and are applied by DoOnUpdate. User
 * edits set m_Changed and m_Validate and make the font bold. Leaving the box, losing focus or
 * pressing Enter runs ValidateAndWriteValue, which sends a validation request and, in AutoWrite
 * mode, writes the text. m_ChangeBlocked is raised around programmatic Text assignments so values
 * from the variable are not taken for edits, and read-only state and Lock/Unlock both feed
 * updateLockStatus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CWGenericSDKModule;

using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Zusammenfassung für BaseTextBox.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BaseTextBox : TextBox, IBaseVariableManager, IXPObserverCallback, IBaseVariable
    {
        /// <summary>
        /// Handled in WndProc as well as OnLeave, so focus loss without a Leave event still
        /// validates and writes; the second call finds m_Validate and m_Changed already cleared and
        /// does nothing.
        /// </summary>
        private const int WM_KILLFOCUS = 0x0008;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Empty means no binding: InitializeControl registers no observer for it.
        /// </summary>
        private string m_SDKVariable = "";
        private string m_SDKValidateVariable = "";
        /// <summary>
        /// Extra variable names whose current values are appended to each validation request.
        /// </summary>
        private string[] m_AdditionalValidateVariables = null;
        /// <summary>
        /// m_SDKAccessType is what the AccessType property reports; m_UsedSDKAccessType is what
        /// registration and writes use, and InitializeControl replaces it with the container's
        /// access type when it is UNDEFINED.
        /// </summary>
        private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
        private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;

        /// <summary>
        /// Ids come from SDKComponentObserverDesc.GetNextId, so 0 means not registered; DoOnUpdate
        /// compares against m_SDKVariableId to tell the two observers apart.
        /// </summary>
        private int m_SDKValidateVariableId = 0;
        private int m_SDKVariableId = 0;

        /// <summary>
        /// Captured in the constructor and restored by updateLockStatus and the TOBEWRITTEN
        /// handler.
        /// </summary>
        private Color m_DefBackColor;
        private bool m_DefTabStop;
        private Color m_DefForeColor;

        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
        private IBaseVariableWriter m_VariableWriter = null;

        private bool m_AutoWrite = true;

        /// <summary>
        /// m_Changed marks an edit awaiting a write (bold font); m_Validate marks an edit awaiting
        /// a validation request. OnTextChanged sets both, and they are cleared separately.
        /// </summary>
        private bool m_Changed = false;
        private bool m_Validate = false;

        /// <summary>
        /// Raised around programmatic Text assignments so OnTextChanged does not treat them as user
        /// edits.
        /// </summary>
        private bool m_ChangeBlocked = false;

        /// <summary>
        /// Color.Empty means the parent's back color is used while read-only.
        /// </summary>
        private Color m_ReadonlyBackColor = Color.Empty;

        private string m_ValidCharacters = "";

        /// <summary>
        /// m_bReadonly comes from the variable and m_bLocked from Lock/Unlock; either one makes the
        /// box read-only.
        /// </summary>
        private bool m_bReadonly = false;
        private bool m_bLocked = false;

        private bool m_UseValidity = true;

        /// <summary>
        /// Last value received from the variable; DiscardUnsavedChanges restores it.
        /// </summary>
        private string m_Value = "";


        public BaseTextBox()
        {
            InitializeComponent();
            this.m_DefForeColor = this.ForeColor;
            this.m_DefBackColor = this.BackColor;
            this.m_DefTabStop = this.TabStop;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
                // Flushes a pending edit while the writer and display manager are still
                // referenced, since they are cleared just below.
                if (m_VariableWriter != null)
                {
                    if (m_AutoWrite)
                    {
                        this.WriteValue();
                    }
                }
            }
            this.m_VariableWriter = null;
            this.m_ComponentManager = null;
            this.m_DisplayManager = null;
            base.Dispose( disposing );
        }

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#endregion

        /// <summary>
        /// Supplies the writer and display manager that WriteValue and ValidateVariable use, so it
        /// must run before edits can be written or validated. Each non-empty variable name gets its
        /// own observer id and registration, keyed by the id as a string.
        /// </summary>
        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
        {
            this.m_ComponentManager = componentmanager;
            this.m_DisplayManager = displaymanager;
            this.m_VariableWriter = variablewriter;
            // Resolves an UNDEFINED access type from the nearest IBaseDisplayManager ancestor, so
            // Parent must already be set when this runs.
            if (this.m_UsedSDKAccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
            {
                this.m_UsedSDKAccessType = CToolFunctions.GetContainerAccessType(this.Parent);
            }
            if (this.m_SDKVariable != "")
            {
                this.m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
                // The main variable is watched for value, read-only state, validity state and
                // pending-write status; the validation variable only for its value.
                this.m_ComponentManager.AddComponent(this.m_SDKVariableId.ToString(),
                                                     new CWSingleObserver(this.m_UsedSDKAccessType,
                                                                          this.m_SDKVariable,
                                                                          this,
                                                                          this.m_SDKVariableId,
                                                                          new enumSDKStdAttributeObserver[] {
                                                                          enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE,
                                                                          enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE,
                                                                          enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE,
                                                                          enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN }));
            }
            if (this.m_SDKValidateVariable != "")
            {
                this.m_SDKValidateVariableId = SDKComponentObserverDesc.GetNextId();
                this.m_ComponentManager.AddComponent(this.m_SDKValidateVariableId.ToString(),
                                                     new CWSingleObserver(this.m_UsedSDKAccessType,
                                                                          this.m_SDKValidateVariable,
                                                                          this,
                                                                          this.m_SDKValidateVariableId,
                                                                          new enumSDKStdAttributeObserver[] {
                                                                          enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE }));
            }
        }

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


        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        /// <summary>
        /// Runs on the UI thread. Updates for m_SDKVariableId change the control directly; any
        /// other id is taken as a reply on the validation variable.
        /// </summary>
        private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            string strValue;
            if (iVariable == this.m_SDKVariableId)
            {
                switch (enObserver)
                {
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                        // Blocking keeps this assignment from setting m_Changed and m_Validate;
                        // m_Value then becomes the baseline that DiscardUnsavedChanges restores.
                        this.m_ChangeBlocked = true;
                        this.Text = newValue.ToString();
                        this.m_ChangeBlocked = false;
                        m_Value = this.Text;
                        break;
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE:
                        // newValue is unboxed as int; any value other than READONLY clears the
                        // flag.
                        if (((int)newValue) == (int)enumSDKReadonlyStatusType.SDKREADONLYSTATUS_READONLY)
                        {
                            this.m_bReadonly = true;
                            this.updateLockStatus();
                        }
                        else
                        {
                            this.m_bReadonly = false;
                            this.updateLockStatus();
                        }
                        break;
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
                        // With UseValidity off, validity updates leave visibility alone.
                        if (this.m_UseValidity)
                        {
                            this.Visible = (bool)newValue;
                        }
                        break;
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN:
                        // The fore color turns blue while the value is marked as to be written,
                        // and returns to the constructor's default otherwise.
                        if (((enumSDKObserverStatusType)newValue) == enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_TOBEWRITTEN)
                        {
                            this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
                        }
                        else
                        {
                            this.ForeColor = this.m_DefForeColor;
                        }
                        break;
                }
            }
            else
            {
                // A reply of the form "UPDATE:name=value" replaces the text when name matches this
                // control's variable; e.g. "UPDATE:Speed=12" sets Text to "12" for variable Speed.
                // Other replies are ignored, and m_Value is not changed here.
                strValue = newValue.ToString();
                if (CToolFunctions.NextString(ref strValue,":") == "UPDATE")
                {
                    if (CToolFunctions.NextString(ref strValue,"=") == this.m_SDKVariable)
                    {
                        this.m_ChangeBlocked = true;
                        this.Text = strValue;
                        this.m_ChangeBlocked = false;
                    }
                }
            }
        }

        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // Updates arriving after disposal are dropped; calls from other threads are queued to
            // the UI thread with BeginInvoke, without waiting.
            if (!this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    DoOnUpdateDelegate dlgt = new DoOnUpdateDelegate(this.DoOnUpdate);
                    object[] args = new object[3] { iVariable, enObserver, newValue };
                    this.BeginInvoke(dlgt, args);
                }
                else
                {
                    DoOnUpdate(iVariable, enObserver, newValue);
                }
            }
        }

        /// <summary>
        /// Sends "VALIDATE:name=text" to the validation variable, plus "|extra=value" for each
        /// additional variable the display manager can read; e.g. Speed with text 12 and Max at 100
        /// sends "VALIDATE:Speed=12|Max=100". Returns false only when no validation variable is
        /// set.
        /// </summary>
        public bool ValidateVariable()
        {
            bool bRet = false;
            string strValidate;
            object objValue;

            if (this.m_SDKValidateVariable != "")
            {
                strValidate = "VALIDATE:" + this.m_SDKVariable + "=" + this.Text;
                if (this.m_AdditionalValidateVariables != null)
                {
                    // objValue is reused across iterations; an extra variable is skipped when
                    // GetCurrentValue returns false.
                    objValue = null;
                    for (int i = 0;i < this.m_AdditionalValidateVariables.Length;i++)
                    {
                        if (this.m_DisplayManager.GetCurrentValue(this.m_AdditionalValidateVariables[i],ref objValue))
                        {
                            strValidate += "|" + this.m_AdditionalValidateVariables[i] + "=" + objValue.ToString();
                        }
                    }
                }
                this.m_VariableWriter.WriteVariable(this.m_UsedSDKAccessType,this.m_DisplayManager.ActiveDisplay,this.m_SDKValidateVariable,strValidate);
                bRet = true;
            }
            return bRet;
        }

        ///////////////////////////////////////////////////////////////////////
        // Properties

        /// <summary>
        /// UI-Variable, an deren Wert man sich registrieren will. Ist dieses weggelassen,
        /// ist das Control nur ein normaler TextBox.
        /// </summary>
        public string VariableName
        {
            set
            {
                this.m_SDKVariable = value;
            }
            get
            {
                return this.m_SDKVariable;
            }
        }

        /// <summary>
        /// Accesstype des Controls
        /// </summary>
        public enumSDKAccessType AccessType
        {
            set
            {
                this.m_SDKAccessType = value;
                this.m_UsedSDKAccessType = value;
            }
            get
            {
                return this.m_SDKAccessType;
            }
        }

        /// <summary>
        /// The setter is ignored and the getter always reports false.
        /// </summary>
        public bool ShowStatus
        {
            set
            {
                // Do nothing
            }
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The setter is ignored and the getter always reports Text.
        /// </summary>
        public enumSDKLabelUsage LabelUsage
        {
            set
            {
                // Do nothing
            }
            get
            {
                return enumSDKLabelUsage.Text;
            }
        }


        public bool AutoWrite
        {
            set
            {
                this.m_AutoWrite = value;
            }
            get
            {
                return this.m_AutoWrite;
            }
        }

        /// <summary>
        /// Writes only when an edit is pending and a writer exists, and reports true otherwise. The
        /// bold font and m_Changed are reset whatever WriteVariable returns.
        /// </summary>
        public bool WriteValue()
        {
            bool bRet = false;

            if (this.m_Changed && this.m_VariableWriter != null)
            {
                bRet = this.m_VariableWriter.WriteVariable(this.m_UsedSDKAccessType,
                                                            this.m_DisplayManager.ActiveDisplay,
                                                            this.m_SDKVariable,
                                                            this.Text);
                this.Font = new Font(this.Font,FontStyle.Regular);
                this.m_Changed = false;
            }
            else
            {
                bRet = true;
            }
            return bRet;
        }

        public bool UseValidity
        {
            set
            {
                this.m_UseValidity = value;
            }
            get
            {
                return this.m_UseValidity;
            }
        }

        /// <summary>
        /// Acts only when AutoWrite is off. It restores m_Value without raising a change and
        /// returns true only when a pending edit was discarded.
        /// </summary>
        public bool DiscardUnsavedChanges()
        {
            bool bRet = false;

            if (!this.m_AutoWrite)
            {
                if (m_Changed)
                {
                    this.m_ChangeBlocked = true;
                    this.Text = this.m_Value;
                    this.m_ChangeBlocked = false;
                    this.Font = new Font(this.Font, FontStyle.Regular);
                    this.m_Changed = false;
                    this.m_Validate = false;
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reports the current text, including edits not yet written.
        /// </summary>
        public bool GetValue(ref object value)
        {
            value = this.Text;
            return true;
        }

        public bool SetValue(object value)
        {
            bool bRet = false;

            return bRet;
        }

        /// <summary>
        /// Alle erlaubten Zeichen, ist dieses Attribut nicht besetzt, dann sind alle Zeichen erlaubt
        /// </summary>
        public string ValidCharacters
        {
            set
            {
                this.m_ValidCharacters = value;
            }
            get
            {
                return this.m_ValidCharacters;
            }
        }

        public Color ReadOnlyBackColor
        {
            set
            {
                this.m_ReadonlyBackColor = value;
            }
            get
            {
                return this.m_ReadonlyBackColor;
            }
        }

        /// <summary>
        /// Read by InitializeControl to register an observer and by ValidateVariable as the target
        /// of each request.
        /// </summary>
        public string ValidationVariableName
        {
            set
            {
                this.m_SDKValidateVariable = value;
            }
            get
            {
                return this.m_SDKValidateVariable;
            }
        }

        // Falls Zusatzvariablen zum Validieren noetig sind
        // Diese werden beim der ValidateVariable Methode alle mit gesendet.
        public void SetAdditionalValidationVariables(string[] variables)
        {
            this.m_AdditionalValidateVariables = variables;
        }
        ///////////////////////////////////////////////////////////////////////
        // Methoden
        protected override void OnLeave(EventArgs e)
        {
            // Validation and writing happen before base raises the Leave event.
            this.ValidateAndWriteValue();
            base.OnLeave(e);
        }
        
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_KILLFOCUS:
                    this.ValidateAndWriteValue();
                    break;
            }

            base.WndProc (ref m);
        }
 
        protected override void OnTextChanged(EventArgs e)
        {
            bool bEvent;

            // Programmatic assignments pass straight to base.
            if (!this.m_ChangeBlocked)
            {
                bEvent = true;
                if (this.m_ValidCharacters != "")
                {
                    // Filtering reassigns Text, which re-enters this method with the cleaned text;
                    // that nested call marks the change, so here only the caret is moved to the
                    // end.
                    bEvent = CToolFunctions.ValidateControlText(this,this.m_ValidCharacters);
                    if (!bEvent)
                    {
                        this.SelectionStart = this.Text.Length;
                    }
                }
                if (bEvent)
                {
                    // The font turns bold once per pending edit; WriteValue or
                    // DiscardUnsavedChanges turns it back.
                    if (!this.m_Changed)
                    {
                        this.m_Changed = true;
                        this.Font = new Font(this.Font, FontStyle.Bold);
                    }
                    this.m_Validate = true;
                }
            }
            base.OnTextChanged (e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter commits like leaving the box; the key is marked handled only in AutoWrite
            // mode.
            if (e.KeyCode == Keys.Enter)
            {
                this.ValidateAndWriteValue();
                if (this.m_AutoWrite)
                {
                    e.Handled = true;
                }
            }

            base.OnKeyDown (e);
        }

        private void ValidateAndWriteValue()
        {
            // m_Validate is cleared before sending so the WM_KILLFOCUS and OnLeave paths do not
            // send the same request twice; without a writer the flag stays set.
            if (this.m_Validate)
            {
                if (this.m_VariableWriter != null)
                {
                    this.m_Validate = false;
                    this.ValidateVariable();
                }
            }
            // With AutoWrite off, the edit stays pending until WriteValue is called.
            if (this.m_AutoWrite)
            {
                this.WriteValue();
            }
        }

        private void updateLockStatus()
        {
            // Either flag makes the box read-only and takes it out of tab order; clearing both
            // restores the defaults captured at construction. Parent must be non-null when
            // ReadOnlyBackColor is Empty.
            if (m_bReadonly||m_bLocked)
            {
                if (m_ReadonlyBackColor == Color.Empty)
                {
                    this.BackColor = this.Parent.BackColor;
                }
                else
                {
                    this.BackColor = m_ReadonlyBackColor;
                }
                this.TabStop = false;
                this.ReadOnly = true;
            }
            else
            {
                this.BackColor = m_DefBackColor;
                this.TabStop = m_DefTabStop;
                this.ReadOnly = false;
            }
        }
    }
}
