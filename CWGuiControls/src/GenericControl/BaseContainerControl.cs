/*
 * A container control that connects nested variable controls to the SDK and manages named display
 * panels inside it. When the base signals initialization, it walks its whole child tree and gives
 * each IBaseVariableManager the component manager plus itself as display manager and variable
 * writer; lock, unlock, write, discard and value lookups recurse through the tree the same way.
 * ShowDisplay hides every BaseDisplayControl and shows the ones with the given name, and that name
 * is the display passed along when variables are written. ValidateValues watches an error variable
 * while it walks the controls and waits for error reports. Closing the module and starting methods
 * are queued through a job manager that is created on first use.
 */
namespace CWGuiControls.GenericControl
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using CWGenericSDKModule;
    using CWGuiControls.Jobs;
    using SDKTYPELIBLib;

    [ComVisible(false)]
    public class BaseContainerControl : CWBaseSDKControl, IBaseDisplayManager, IBaseVariableWriter, IXPObserverCallback
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Empty when no display is shown; ActiveDisplay then falls back to DefaultDisplay.
        /// </summary>
        private string m_ActiveDisplay = "";
        private string m_DefaultDisplay = "";

        /// <summary>
        /// When true, the Load handler hides the BaseDisplayControls that are direct children.
        /// </summary>
        private bool m_HandleDisplays = true;

        /// <summary>
        /// Used for the error variable observer and for looking up objects in StartMethod.
        /// </summary>
        private enumSDKAccessType m_AccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;

        private ZenbeFen.JobManager.clsJobManager m_JobManager = null;

        /// <summary>
        /// Raw text last received from the error variable; repeated identical texts are ignored by
        /// OnUpdate.
        /// </summary>
        private string m_LastErrorValue = "";
        /// <summary>
        /// Variable name taken from the error text; the wait loop in ValidateValues compares it to
        /// each control's VariableName.
        /// </summary>
        private string m_LastErrorVariable = "";
        private bool m_LastErrorFail = false;
        /// <summary>
        /// Id of the temporary error observer; 0 when none is registered, which also stops
        /// ValidateValues from waiting.
        /// </summary>
        private int m_LastErrorSDKVariableId = 0;

        public BaseContainerControl(bool bHandleDisplays, bool bUseLabelModule)
            : base(bUseLabelModule)
        {
            this.m_HandleDisplays = bHandleDisplays;
            InitializeComponent();
        }

        /// <summary>
        /// The constructors that take no label module flag pass true to the base.
        /// </summary>
        public BaseContainerControl(bool handledisplays)
            : base(true)
        {
            this.m_HandleDisplays = handledisplays;
            InitializeComponent();
        }

        public BaseContainerControl()
            : base(true)
        {
            InitializeComponent();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            this.m_JobManager = null;
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "BaseContainerControl";
            this.Size = new Size(524, 396);
            this.Load += new EventHandler(this.ParameterControl_Load);
        }
        #endregion

        /// <summary>
        /// Depth first; the children of variable controls are visited too.
        /// </summary>
        private void InitControls(Control ctrlcontainer)
        {
            foreach (Control ctrl in ctrlcontainer.Controls)
            {
                if (ctrl is IBaseVariableManager)
                {
                    ((IBaseVariableManager)ctrl).InitializeControl(this.ComponentManager, this, this);
                }
                InitControls(ctrl);
            }
        }

        protected override void OnInitialized()
        {
            InitControls(this);
        }

        private void OnLock(Control ctrlcontainer)
        {
            foreach (Control ctrl in ctrlcontainer.Controls)
            {
                if (ctrl is IBaseVariableManager)
                {
                    ((IBaseVariableManager)ctrl).Lock();
                }
                OnLock(ctrl);
            }
        }

        /// <summary>
        /// Children are locked before the base handles the lock; OnUnlock uses the same order.
        /// </summary>
        protected override void OnLock()
        {
            OnLock(this);
            base.OnLock();
        }

        private void OnUnlock(Control ctrlcontainer)
        {
            foreach (Control ctrl in ctrlcontainer.Controls)
            {
                if (ctrl is IBaseVariableManager)
                {
                    ((IBaseVariableManager)ctrl).Unlock();
                }
                OnUnlock(ctrl);
            }
        }

        protected override void OnUnlock()
        {
            OnUnlock(this);
            base.OnUnlock();
        }

        /// <summary>
        /// Registers an observer on the error variable for the length of the walk and removes it
        /// afterwards, then returns false if any failure was recorded. Example: an error text
        /// 'Speed:+' names Speed as accepted, and 'Speed:x' marks a failure.
        /// </summary>
        public bool ValidateValues(string errorvariable)
        {
            if (errorvariable != "")
            {
                this.m_LastErrorSDKVariableId = SDKComponentObserverDesc.GetNextId();
                this.ComponentManager.AddComponent(this.m_LastErrorSDKVariableId.ToString(), new CWSingleObserver(this.m_AccessType, errorvariable, this, this.m_LastErrorSDKVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE }));
            }
            else
            {
                this.m_LastErrorSDKVariableId = 0;
            }
            // Cleared before every walk so a result from an earlier run cannot end the wait or
            // fail this one.
            this.m_LastErrorVariable = "";
            this.m_LastErrorValue = "";
            this.m_LastErrorFail = false;


            ValidateValues(this);
            if (errorvariable != "")
            {
                this.ComponentManager.RemoveComponent(this.m_LastErrorSDKVariableId.ToString());
                this.m_LastErrorSDKVariableId = 0;
            }

            return !this.m_LastErrorFail;
        }

        /// <summary>
        /// Shows every matching display at any depth and returns true if any was found;
        /// OnShowDisplay runs when its subtree held a match.
        /// </summary>
        private bool ShowDisplay(Control ctrlcontainer, string displayname)
        {
            bool bResult = false;

            foreach (Control ctrl in ctrlcontainer.Controls)
            {
                if (ctrl is BaseDisplayControl && ((BaseDisplayControl)ctrl).DisplayName == displayname)
                {
                    ctrl.Visible = true;
                    bResult = true;
                }
                bResult = ShowDisplay(ctrl, displayname) || bResult;
            }

            if (bResult)
            {
                this.OnShowDisplay(displayname);
            }

            return bResult;
        }

        private void MakeInvisible(Control ctrlcontainer)
        {
            foreach (Control ctrl in ctrlcontainer.Controls)
            {
                if (ctrl is BaseDisplayControl)
                {
                    ctrl.Visible = false;
                }
                MakeInvisible(ctrl);
            }
        }

        /// <summary>
        /// Layout is suspended while everything is hidden and the match is shown. An empty name
        /// hides all displays and returns true. An unknown name also hides all, leaves the active
        /// display empty so ActiveDisplay falls back to DefaultDisplay, and returns false.
        /// </summary>
        public bool ShowDisplay(string displayname)
        {
            bool bResult = false;

            this.SuspendLayout();

            MakeInvisible(this);

            this.m_ActiveDisplay = "";
            if (displayname != "")
            {
                bResult = ShowDisplay(this, displayname);
                if (bResult)
                {
                    this.m_ActiveDisplay = displayname;
                }
            }
            else
            {
                bResult = true;
            }

            this.ResumeLayout(true);

            return bResult;
        }

        public bool WriteValues()
        {
            bool bResult = true;

            bResult = this.WriteValues(this);

            return bResult;
        }

        #region IBaseDisplayManager
        public string ActiveDisplay
        {
            get
            {
                if (this.m_ActiveDisplay != "")
                {
                    return this.m_ActiveDisplay;
                }
                else
                {
                    return this.m_DefaultDisplay;
                }
            }
        }

        public enumSDKAccessType AccessType
        {
            get
            {
                return this.m_AccessType;
            }
            set
            {
                this.m_AccessType = value;
                // The container never keeps the access type UNDEFINED. It becomes APPL, so children
                // that inherit get a concrete type.
                if (this.m_AccessType == enumSDKAccessType.SDKACCESSTYPE_UNDEFINED)
                {
                    this.m_AccessType = enumSDKAccessType.SDKACCESSTYPE_APPL;
                }
            }
        }

        public string DefaultDisplay
        {
            get
            {
                return this.m_DefaultDisplay;
            }
            set
            {
                this.m_DefaultDisplay = value;
            }
        }
        #endregion // IBaseDisplayManager

        #region IBaseVariableWriter

        /// <summary>
        /// Built on first access; the name passed is the assembly's simple name, which is the text
        /// of its full name before the first comma.
        /// </summary>
        public ZenbeFen.JobManager.clsJobManager JobManager
        {
            get
            {
                if (this.m_JobManager == null)
                {
                    string assemblyFullName = this.GetType().Assembly.FullName;
                    this.m_JobManager = new ZenbeFen.JobManager.clsJobManager(false, -1, this.GetType(), assemblyFullName.Substring(0, assemblyFullName.IndexOf(',')));
                }
                return this.m_JobManager;
            }
        }

        /// <summary>
        /// Queues a job that destroys this module; the result says only whether the job was queued.
        /// </summary>
        public bool CloseUI()
        {
            bool bResult = false;

            bResult = ((ZenbeFen.JobManager.clsInvokeManager)this.JobManager).QueueJob(new CJobDestroyModule(this.SDKManager, this.ModuleID, new ZenbeFen.JobManager.delAsyncJobExecute(CJobDestroyModule.DestroyModuleJobExecuter)));
            return bResult;
        }

        /// <summary>
        /// Returns false without queuing if the method name does not resolve to an object;
        /// otherwise the active display's object is looked up too and the start is queued.
        /// </summary>
        public bool StartMethod(string method)
        {
            bool bResult = false;
            ISDKDDObjectID methodObject = null;
            ISDKDDObjectID displayObject = null;

            methodObject = this.SDKManager.GetObjectID(this.m_AccessType, method);
            bResult = (methodObject != null);
            if (bResult)
            {
                displayObject = this.SDKManager.GetObjectID(this.m_AccessType, this.ActiveDisplay);
            }
            if (bResult)
            {
                bResult = ((ZenbeFen.JobManager.clsInvokeManager)this.JobManager).QueueJob(new CJobStartMethod(this.SDKManager, displayObject, methodObject, new ZenbeFen.JobManager.delAsyncJobExecute(CJobStartMethod.StartMethodJobExecuter)));
            }
            return bResult;
        }

        public bool DiscardUnsavedChanges()
        {
            bool bResult = false;

            bResult = this.DiscardUnsavedChanges(this);

            return bResult;
        }

        public bool GetCurrentValue(string variablename, ref object value)
        {
            bool bResult = false;

            bResult = this.GetCurrentValue(this, variablename, ref value);

            return bResult;
        }

        /// <summary>
        /// Forwards to the inherited WriteValue; controls reach it through the IBaseVariableWriter
        /// given to them in InitControls.
        /// </summary>
        public bool WriteVariable(enumSDKAccessType accesstype, string displayname, string variablename, object newvalue)
        {
            return this.WriteValue(accesstype, displayname, variablename, newvalue);
        }
        #endregion // IBaseVariableWriter

        /// <summary>
        /// Hook for derived containers; called by the recursive ShowDisplay.
        /// </summary>
        protected virtual void OnShowDisplay(string displayname)
        {
        }

        /// <summary>
        /// Hides only direct children; nested displays stay as they are until ShowDisplay runs.
        /// </summary>
        private void ParameterControl_Load(object sender, EventArgs e)
        {
            if (this.m_HandleDisplays)
            {
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is BaseDisplayControl)
                    {
                        ctrl.Visible = false;
                    }
                }
            }
        }

        #region private methods
        /// <summary>
        /// Every control is visited even after a failure, and the result is false if any write
        /// failed; children of variable controls and displays are visited too.
        /// </summary>
        private bool WriteValues(Control pctrl)
        {
            bool bResult = true;

            foreach (Control ctrl in pctrl.Controls)
            {
                if (ctrl is IBaseVariable)
                {
                    if (!((IBaseVariable)ctrl).WriteValue())
                    {
                        bResult = false;
                    }
                }
                else if (ctrl is BaseDisplayControl)
                {
                    if (!((BaseDisplayControl)ctrl).WriteValues())
                    {
                        bResult = false;
                    }
                }
                if (!WriteValues(ctrl))
                {
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// For each control whose ValidateVariable is true, messages are pumped with
        /// Application.DoEvents so the error observer can deliver its report. The wait ends when
        /// the report names that control's variable, or after 3000 ms, which counts as a failure.
        /// The walk stops at the first failure.
        /// </summary>
        private void ValidateValues(Control pctrl)
        {
            foreach (Control ctrl in pctrl.Controls)
            {
                if (ctrl is IBaseVariable)
                {
                    if (((IBaseVariable)ctrl).ValidateVariable() && this.m_LastErrorSDKVariableId != 0)
                    {
                        string varName = ((IBaseVariable)ctrl).VariableName;
                        DateTime startTime = System.DateTime.Now;
                        while (this.m_LastErrorVariable != varName)
                        {
                            TimeSpan elapsedTime = DateTime.Now - startTime;
                            if (elapsedTime.TotalMilliseconds >= 3000)
                            {
                                this.m_LastErrorFail = true;
                                break;
                            }
                            Application.DoEvents();
                        }
                    }
                    if (this.m_LastErrorFail)
                    {
                        break; // foreach
                    }
                }
                ValidateValues(ctrl);
                if (this.m_LastErrorFail)
                {
                    break; // foreach
                }
            }
        }

        /// <summary>
        /// Every control is visited, and the result is true if any of them reverted a change.
        /// </summary>
        private bool DiscardUnsavedChanges(Control pctrl)
        {
            bool bResult = false;

            foreach (Control ctrl in pctrl.Controls)
            {
                if (ctrl is IBaseVariable)
                {
                    if (((IBaseVariable)ctrl).DiscardUnsavedChanges())
                    {
                        bResult = true;
                    }
                }
                else if (ctrl is BaseDisplayControl)
                {
                    if (((BaseDisplayControl)ctrl).DiscardUsavedChanges())
                    {
                        bResult = true;
                    }
                }
                if (DiscardUnsavedChanges(ctrl))
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Depth first, stopping at the first control that returns a value for the given name;
        /// value is left unchanged when none does.
        /// </summary>
        private bool GetCurrentValue(Control pctrl, string variablename, ref object value)
        {
            bool bResult = false;

            foreach (Control ctrl in pctrl.Controls)
            {
                if (ctrl is IBaseVariable)
                {
                    if (((IBaseVariable)ctrl).VariableName == variablename)
                    {
                        if (((IBaseVariable)ctrl).GetValue(ref value))
                        {
                            bResult = true;
                            break; // foreach
                        }
                    }
                }
                else if (ctrl is BaseDisplayControl)
                {
                    if (((BaseDisplayControl)ctrl).GetCurrentValue(variablename, ref value))
                    {
                        bResult = true;
                        break; // foreach
                    }
                }
                if (GetCurrentValue(ctrl, variablename, ref value))
                {
                    bResult = true;
                    break; // foreach
                }
            }

            return bResult;
        }
        #endregion // private methods

        #region IXPObserverCallback
        /// <summary>
        /// Handles only the temporary error observer and runs on whatever thread calls it. The text
        /// before ':' is kept as the reported variable, and the report counts as a failure unless
        /// the rest is exactly '+'.
        /// </summary>
        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            if (iVariable == this.m_LastErrorSDKVariableId)
            {
                string errorinformation;

                switch (enObserver)
                {
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                        errorinformation = newValue.ToString();
                        if (errorinformation != this.m_LastErrorValue)
                        {
                            this.m_LastErrorValue = errorinformation;
                            this.m_LastErrorVariable = CToolFunctions.NextString(ref errorinformation, ":");
                            this.m_LastErrorFail = errorinformation != "+";
                        }
                        break;
                } //switch
            }
        }
        #endregion
    }
}
