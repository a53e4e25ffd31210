/*
 * Holds the parameter dataset behind a device DTM's user interface and translates between its
 * variables and IO-Link reads and writes. InitializeDataSet registers every variable under a VAR
 * id. GUI edits then arrive in WriteGUIValue, which queues device transactions with this object as
 * their callback. Replies come back through OnTransactionResponse: read results are decoded by
 * GetParameterData and stored by FillParameterData, and write confirmations mark the written
 * values available again. FDT state changes drive OnOnline and OnOffline, which flip m_Handling so
 * that UpdateVariableHandling can decide which controls are editable, while window open and close
 * events keep per-window counters.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using CyleNor;
using CWIoLinkCommunication;
using CWGuiControls;
using CWBaseDefinitions;
using DTMCommon;
using System.Windows.Forms;
using FSDatasetValidator;
using System.Threading;

namespace IXVIVEX
{
    /// <summary>
    /// Business object bound to one device instance; the attribute hides it from COM, and it
    /// receives transaction replies and block state changes through ITransactionCallback.
    /// </summary>
    [ComVisibleAttribute(false)] 
	public class DTMBO : CWCustomBusinessObject, ITransactionCallback
	{
		private const string CACTION_REFRESHMEASUREDVALUE = "C30CF85D-3983-48df-A85F-ECE6AD736B87";

		#region Member Variablen
		/// <summary>
		/// Handling for offline-editable parameters. UpdateVariableHandling gives the device
		/// service controls the opposite handling, so the default READWRITE leaves those controls
		/// read-only until OnOnline switches it.
		/// </summary>
		private HANDLING m_Handling = HANDLING.OBJECT_READWRITE;
		/// <summary>
		/// True between OnOnline and OnOffline; OnTestModeChange reads it, so it must be set before
		/// handling is recomputed.
		/// </summary>
		private bool m_IsCommunicationSet = false;
		/// <summary>
		/// Total of open distance, trend and diagnosis windows; monitoring is refreshed only when
		/// this total moves from 0 to 1 or falls back to 0.
		/// </summary>
		private int m_ObserveDiagnosisWindowCount = 0;
        /// <summary>
        /// Per-kind open counts behind DistanceWindowOpen, DiagnosisWindowOpen and TrendWindowOpen;
        /// close events clamp each of them at zero.
        /// </summary>
        private int m_DistanceWindowCount = 0;
        private int m_DiagnosisWindowCount = 0;
        private int m_TrendWindowCount = 0;

        /// <summary>
        /// Filled from the device description, or from the device name when the description is
        /// missing or gives an empty id.
        /// </summary>
        private string m_DeviceId = "";

        /// <summary>
        /// Help file names copied from the device description; both stay empty when no description
        /// matches the device name.
        /// </summary>
        private string m_HelpFile = "";
        private string m_DefHelpFile = "";

        /// <summary>
        /// Range validator that is built only when the description names a range file. While it is
        /// null, WriteGUIValue passes values through unchanged. OnRelease disposes it.
        /// </summary>
        private FSDatasetValidator.CValidationParameterList m_Validator = null;

		#endregion


		#region CWCustomBusinessObject Members

		/// <summary>
		/// Konstruktor der BOImpl Klasse, la¤uft im Application-Thread
		/// </summary>
        public DTMBO()
            : base()
		{
			// Installs an empty dataset; the object ids used throughout this class are only
			// registered once InitializeDataSet has run.
			SetDataSet( null, new CWBaseDataSet() );
		}

        /// <summary>
        /// Disposes the validator and clears the reference before the base release, so a second
        /// release call finds null and does not dispose it again.
        /// </summary>
        protected override void OnRelease()
        {
            if (m_Validator != null)
            {
                m_Validator.Dispose();
                m_Validator = null;
            }
            base.OnRelease();
        }

        /// <summary>
        /// Subscribes OnStateChange to the module's state delegate after the base initialisation,
        /// so FDT state transitions from then on reach this object.
        /// </summary>
        protected override void OnInitialized()
        {
            Tracer.TraceIn();
			base.OnInitialized();

			this.DTMModule.Delegates.DelegateStateChanged += new DelegateStateChanged( this.OnStateChange );
            Tracer.TraceOut();
        }

        #region delegate callbacks
		/// <summary>
		/// Routes FDT state transitions: INITIALIZED registers the window open/close handler,
		/// CONNECTED switches to online handling, COMMUNICATION only refreshes monitoring, and
		/// ALL_COMM_CLOSED switches back to offline.
		/// </summary>
		private void OnStateChange( FDT_STATE oldState, FDT_STATE newState )
		{
            Tracer.TraceIn();
			switch (newState)
			{
			case FDT_STATE.UNDEFINED:
				break;
			case FDT_STATE.INITIALIZED:
				{
					// Each arrival in INITIALIZED adds the handler through AddDelegate, and from
					// then on window openings and closings reach OnActiveXChange.
					this.DTMModule.ActiveX.AddDelegate( new DelegateActiveXChange(this.OnActiveXChange) );
				}
				break;
            case FDT_STATE.CONNECTED:
                // OnOnline runs before the monitoring update, so the handling already reflects the
                // online state when monitoring is refreshed.
                OnOnline();
                UpdateOnlineMonitoring();
                break;
            case FDT_STATE.COMMUNICATION:
                UpdateOnlineMonitoring();
				break;
			case FDT_STATE.ALL_COMM_CLOSED:
                // A close that comes straight from INITIALIZED skips OnOffline, so the online
                // placeholders are reset only after the state has moved past initialisation.
                if (oldState != FDT_STATE.INITIALIZED)
                {
                    OnOffline();
                }
                break;
			}
            Tracer.TraceOut();
		}

        /// <summary>
        /// Tracks window openings and closings by function id. Distance and trend share one branch
        /// and diagnosis has its own, but all three feed m_ObserveDiagnosisWindowCount; other
        /// function ids change nothing. Example: opening a distance window makes the total 1 and
        /// updates monitoring, opening a diagnosis window makes it 2, closing distance makes it 1,
        /// and closing diagnosis makes it 0 and updates again.
        /// </summary>
        public void OnActiveXChange(bool bOpened, int functionId, string instanceId, int nInstances)
        {
            Tracer.TraceIn();
            if (bOpened)
            {
                switch (functionId)
                {
                    case DTMConsts.CFUNCID_DISTANCE:
                    case DTMConsts.CFUNCID_TREND:
                        // The inner switch picks the per-kind counter for the two ids that share
                        // the outer case.
                        switch (functionId)
                        {
                            case DTMConsts.CFUNCID_DISTANCE:
                                m_DistanceWindowCount++;
                                break;
                            case DTMConsts.CFUNCID_TREND:
                                m_TrendWindowCount++;
                                break;
                        }
                        m_ObserveDiagnosisWindowCount++;
                        // Only the first open window of any observed kind triggers
                        // UpdateOnlineMonitoring; later opens only add to the count.
                        if (m_ObserveDiagnosisWindowCount == 1)
                        {
                            UpdateOnlineMonitoring();
                        }
                        break;
                    case DTMConsts.CFUNCID_DIAGNOSIS:
                        m_DiagnosisWindowCount++;
                        m_ObserveDiagnosisWindowCount++;
                        if (m_ObserveDiagnosisWindowCount == 1)
                        {
                            UpdateOnlineMonitoring();
                        }
                        break;
                }
            }
            else
            {
                switch (functionId)
                {
                    case DTMConsts.CFUNCID_DISTANCE:
                    case DTMConsts.CFUNCID_TREND:
                        switch (functionId)
                        {
                            case DTMConsts.CFUNCID_DISTANCE:
                                m_DistanceWindowCount--;
                                // Clamped at zero, so a close event without a matching open cannot
                                // leave the counter negative and hide a later open from
                                // DistanceWindowOpen.
                                if (m_DistanceWindowCount < 0)
                                {
                                    m_DistanceWindowCount = 0;
                                }
                                break;
                            case DTMConsts.CFUNCID_TREND:
                                m_TrendWindowCount--;
                                if (m_TrendWindowCount < 0)
                                {
                                    m_TrendWindowCount = 0;
                                }
                                break;
                        }
                        m_ObserveDiagnosisWindowCount--;
                        // The <= test also covers a close without a matching open. The total is
                        // pinned to 0, and monitoring is updated once the last observed window
                        // closes.
                        if (m_ObserveDiagnosisWindowCount <= 0)
                        {
                            m_ObserveDiagnosisWindowCount = 0;
                            UpdateOnlineMonitoring();
                        }
                        break;
                    case DTMConsts.CFUNCID_DIAGNOSIS:
                        m_DiagnosisWindowCount--;
                        if (m_DiagnosisWindowCount < 0)
                        {
                            m_DiagnosisWindowCount = 0;
                        }
                        m_ObserveDiagnosisWindowCount--;
                        if (m_ObserveDiagnosisWindowCount <= 0)
                        {
                            m_ObserveDiagnosisWindowCount = 0;
                            UpdateOnlineMonitoring();
                        }
                        break;
                }
            }
            Tracer.TraceOut();
        }
        #endregion

        /// <summary>
        /// Marks the object online and makes offline parameters read-only. The flag is set first
        /// because SetVariableHandling ends in OnTestModeChange, which reads it to unlock the
        /// teach-in selectors.
        /// </summary>
        internal void OnOnline()
        {
            Tracer.TraceIn();
            m_IsCommunicationSet = true;
            SetVariableHandling(HANDLING.OBJECT_READONLY);

            Tracer.TraceOut();
        }

        /// <summary>
        /// Reverses OnOnline and then replaces every device-read value with its placeholder through
        /// ResetOnlineVariables.
        /// </summary>
        internal void OnOffline()
        {
            m_IsCommunicationSet = false;
            SetVariableHandling(HANDLING.OBJECT_READWRITE);
            ResetOnlineVariables();
        }

        /// <summary>
        /// Read-only view of the online flag that OnOnline sets and OnOffline clears.
        /// </summary>
        internal bool IsCommunicationSet
        {
            get
            {
                return m_IsCommunicationSet;
            }
        }

        private void UpdateOnlineMonitoring()
        {
        }
		#endregion

        #region Business Logic

        /// <summary>
        /// Change callback for VAR.Tag: copies the new string to the module's Parameter.Tag and
        /// signals a parameter change with true.
        /// </summary>
        public void OnTagChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            DTMModule.Parameter.Tag = Changed.String;
            this.DTMModule.OnParameterChanged(true);
            Tracer.TraceOut();
        }

        /// <summary>
        /// Change callback for VAR.LocatorIndication; it reads the locator value from the dataset
        /// rather than from its argument.
        /// </summary>
        public void OnDeviceYellowLedChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            CWGenericDataType ledVisible     = GetObject(DATASET.DATASET_RW, (int)VAR.DeviceYellowLED);
            CWGenericDataType locatorPressed = GetObject(DATASET.DATASET_RW, (int)VAR.LocatorIndication);
            // A nonzero locator value sets the yellow LED to its first blink colour and
            // DeviceConnected to the green blink colour; zero clears both to 0.
            if (locatorPressed.Int != 0)
            {
                ledVisible.Value = DTMConsts.CLECCOLOR_YELLOW_BLINK1;
                FillBoValue(VAR.DeviceConnected, false, DTMConsts.CLECCOLOR_GREEN_BLINK1);
            }
            else
            {
                ledVisible.Value = 0;
                FillBoValue(VAR.DeviceConnected, false, 0);
            }
            Tracer.TraceOut();
        }

        /// <summary>
        /// Rebuilds TeachStatusMarkColor from its three component variables. Each component goes
        /// through its own piecewise curve, and the packed ARGB int from Color.ToArgb is stored.
        /// Example: the defaults 255, 255, 255 all exceed their curve limits, giving opaque white,
        /// which packs to -1. The argument is never read, so InitializeDataSet can call this with
        /// null.
        /// </summary>
        public void OnStatusMarkColorChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            CWGenericDataType markRed = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed);
            CWGenericDataType markGreen = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen);
            CWGenericDataType markBlue = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue);


            Color c;
            // Each curve returns 0 to 255 for any int input, so Color.FromArgb never receives an
            // out-of-range component; the alpha is always 255.
            c = Color.FromArgb(GetRedRgb(markRed.Int), GetGreenRgb(markGreen.Int), GetBlueRgb(markBlue.Int));
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkColor).Value = c.ToArgb();
            Tracer.TraceOut();
        }

        /// <summary>
        /// Same computation for the background components into TeachStatusBackgroundColor; the
        /// initial components 0, 0, 0 give opaque black, which packs to -16777216.
        /// </summary>
        public void OnStatusBackgroundColorChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            CWGenericDataType backgroundRed = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed);
            CWGenericDataType backgroundGreen = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen);
            CWGenericDataType backgroundBlue = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue);


            Color c;
            c = Color.FromArgb(GetRedRgb(backgroundRed.Int), GetGreenRgb(backgroundGreen.Int), GetBlueRgb(backgroundBlue.Int));
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundColor).Value = c.ToArgb();
            Tracer.TraceOut();
        }

        /// <summary>
        /// Decides whether the six teach-in selectors are editable: only while online with a zero
        /// test mode value. In every other case they become read-only and are first cleared to 0,
        /// so no selector stays marked while locked. Example: online with Changed.Int = 5 gives
        /// read-only, and offline gives read-only whatever the value.
        /// </summary>
        public void OnTestModeChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            HANDLING handling;

            if (m_IsCommunicationSet)
            {
                handling = HANDLING.OBJECT_READWRITE;
                if (Changed.Int != 0)
                {
                    handling = HANDLING.OBJECT_READONLY;
                }
            }
            else
            {
                handling = HANDLING.OBJECT_READONLY;
            }

            if (handling == HANDLING.OBJECT_READONLY)
            {
                GetObject(DATASET.DATASET_RW, (int)VAR.TeachInDynamic).Value = 0;
                GetObject(DATASET.DATASET_RW, (int)VAR.TeachInMark).Value = 0;
                GetObject(DATASET.DATASET_RW, (int)VAR.TeachInBackground).Value = 0;
                GetObject(DATASET.DATASET_RW, (int)VAR.TeachInLocal).Value = 0;
                GetObject(DATASET.DATASET_RW, (int)VAR.TeachInEvaluate).Value = 0;
                GetObject(DATASET.DATASET_RW, (int)VAR.TeachInOperate).Value = 0;
            }
            // Handling is applied after the values are cleared and in both directions, so leaving
            // test mode while online re-enables all six selectors.
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachInDynamic).Handling = handling;
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachInMark).Handling = handling;
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachInBackground).Handling = handling;
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachInLocal).Handling = handling;
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachInEvaluate).Handling = handling;
            GetObject(DATASET.DATASET_RW, (int)VAR.TeachInOperate).Handling = handling;
            Tracer.TraceOut();
        }

        /// <summary>
        /// Runs once persisted values are in place: it recomputes handling from the loaded values
        /// and sets DataSource to 1, replacing its initial empty string.
        /// </summary>
        internal void OnPersistentDataLoaded()
        {
            Tracer.TraceIn();
            UpdateVariableHandling();
            GetObject(DATASET.DATASET_RW, (int)VAR.DataSource).Value = 1;
            Tracer.TraceOut();
        }

        /// <summary>
        /// Builds the dataset for one device name. The description lookup supplies id and help
        /// files, every variable is registered, online values get their placeholders, handling is
        /// set, and then the description's default file and range file are applied. Every
        /// GetObject-based step comes after the AddObjectInt calls because it looks up those ids.
        /// </summary>
        public override void InitializeDataSet(string DeviceName)
        {
            Tracer.TraceIn();
            base.InitializeDataSet(DeviceName);

            CDeviceDesription desc = null;

            desc = ((ModDtmMain)DTMModule).DeviceDescriptionList.GetDescriptionByName(DeviceName);
            // A missing description leaves the id and help fields empty and skips both the default
            // import and the validator below.
            if (desc != null)
            {
                m_DeviceId = desc.DeviceId;
                m_HelpFile = desc.HelpFilename;
                m_DefHelpFile = desc.DefHelpFilename;
            }

            // Covers both a missing description and a description whose id is empty.
            if (m_DeviceId == "")
            {
                m_DeviceId = DeviceName;
            }

            // Full runtime type name, namespace included, passed by reference to NextString to
            // produce the DtmName value.
            string typeName = this.GetType().ToString();

            // create all business objects
            AddObjectInt(VAR.MenuAbout, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DtmName, CToolFunctions.NextString(ref typeName, "."), "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DeviceGroup, "DK12/IO Series", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DtmVersion, DTMConsts.CDEV_VERSION, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DtmBuildDate, DTMConsts.CDEV_DATE.ToShortDateString(), "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DeviceName, DeviceName, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DeviceConnected, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            // DataSource starts as an empty string and is persisted; OnPersistentDataLoaded later
            // sets it to 1.
            AddObjectInt(VAR.DataSource, "", "", PERSISTENT.PERSISTENT_ALL, true, null);

            AddObjectInt(VAR.MenuIdentification, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            // Identification values are only ever filled from device reads, so they are read-only
            // from creation; ResetOnlineVariables gives them the "-/-" placeholder.
            AddObjectInt(VAR.DeviceManufacturer, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.DeviceType, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.DeviceFunction, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.DeviceOrder, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.DeviceSerial, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.ProtocolRevision, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.VendorId, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.DeviceId, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.FunctionId, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.VendorIdHex, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.DeviceIdHex, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;
            AddObjectInt(VAR.FunctionIdHex, "", "", PERSISTENT.PERSISTENT_NONE, true, null).Handling = HANDLING.OBJECT_READONLY;

            // Tag is the only identification value with a change callback, so edits reach the
            // module parameter through OnTagChanged. UserCode1 starts as the string "0" and
            // UserCode2 as int 0, matching the string and int that GetParameterData produces for
            // the two user tag indexes.
            AddObjectInt(VAR.Tag, "", "", PERSISTENT.PERSISTENT_ALL, true, new ObjectChanged(OnTagChanged));
            AddObjectInt(VAR.UserCode1, "0", "", PERSISTENT.PERSISTENT_ALL, true, null);
            AddObjectInt(VAR.UserCode2, 0, "", PERSISTENT.PERSISTENT_ALL, true, null);

            AddObjectInt(VAR.MenuParameter, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            // The six teach-in selectors act as one exclusive choice in WriteGUIValue;
            // TeachInOperate starts selected with 1.
            AddObjectInt(VAR.TeachInDynamic, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachInMark, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachInBackground, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachInLocal, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachInOperate, 1, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DeviceYellowLED, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachInEvaluate, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);

            AddObjectInt(VAR.TeachInResult, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachInQuality, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachWrite, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachRead, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            
            // Mark components default to 255 and carry OnStatusMarkColorChange, so an edit to any
            // of them recomputes the packed colour; only the packed colour is persisted.
            AddObjectInt(VAR.TeachStatusMark, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.TeachStatusMarkRed, (byte)0xff, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnStatusMarkColorChange));
            AddObjectInt(VAR.TeachStatusMarkGreen, (byte)0xff, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnStatusMarkColorChange));
            AddObjectInt(VAR.TeachStatusMarkBlue, (byte)0xff, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnStatusMarkColorChange));
            AddObjectInt(VAR.TeachStatusMarkColor, 0, "", PERSISTENT.PERSISTENT_ALL, true, null);

            // Computes the initial packed colour now that all four mark objects exist; running it
            // any earlier would look up an id that is not yet registered.
            OnStatusMarkColorChange(null);
            AddObjectInt(VAR.TeachStatusBackground, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            // Background components default to 0 and share OnStatusBackgroundColorChange in the
            // same way, followed by the same initial computation.
            AddObjectInt(VAR.TeachStatusBackgroundRed, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnStatusBackgroundColorChange));
            AddObjectInt(VAR.TeachStatusBackgroundGreen, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnStatusBackgroundColorChange));
            AddObjectInt(VAR.TeachStatusBackgroundBlue, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnStatusBackgroundColorChange));
            AddObjectInt(VAR.TeachStatusBackgroundColor, 0, "", PERSISTENT.PERSISTENT_ALL, true, null);
            OnStatusBackgroundColorChange(null);

            AddObjectInt(VAR.TeachLocalTI, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            // TeachTestMode carries OnTestModeChange; UpdateVariableHandling also calls that
            // method directly with this same object.
            AddObjectInt(VAR.TeachTestMode, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnTestModeChange));
            // The four teach values start invalid. FillParameterData marks each one valid when the
            // matching threshold or emitter colour reply arrives, and ResetOnlineVariables
            // invalidates them again.
            AddObjectInt(VAR.TeachValue0, 0, "", PERSISTENT.PERSISTENT_NONE, false, null);
            AddObjectInt(VAR.TeachValue1, 0, "", PERSISTENT.PERSISTENT_NONE, false, null);
            AddObjectInt(VAR.TeachValue2, 0, "", PERSISTENT.PERSISTENT_NONE, false, null);
            AddObjectInt(VAR.TeachValue3, 0, "", PERSISTENT.PERSISTENT_NONE, false, null);
            AddObjectInt(VAR.OperateEmitterColor, (byte)0, "", PERSISTENT.PERSISTENT_NONE, true, null);

            AddObjectInt(VAR.MenuConfiguration, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            // Output polarity and local operation are persisted, and each is marked available
            // again when OnTransactionResponse sees its write confirmed.
            AddObjectInt(VAR.OutputPolarity, 0, "", PERSISTENT.PERSISTENT_ALL, true, null);
            AddObjectInt(VAR.LocalOperation, 0, "", PERSISTENT.PERSISTENT_ALL, true, null);

            AddObjectInt(VAR.MenuDiagnosis, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.LastEventInstance, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.LastEventCategory, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.LastEventMode, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.LastEventCode, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.ErrorCount, "-/-", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.DeviceStatus, "-/-", "", PERSISTENT.PERSISTENT_NONE, true, null);

            AddObjectInt(VAR.OutputValue, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.OutputValueHex, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.Detection, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.MarkDetectValue, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.LocalControl, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.SwitchSetting, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);

            AddObjectInt(VAR.MenuService, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.SensorOperation, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            // Locator changes drive the LED display through OnDeviceYellowLedChange.
            AddObjectInt(VAR.LocatorIndication, 0, "", PERSISTENT.PERSISTENT_NONE, true, new ObjectChanged(OnDeviceYellowLedChange));
            AddObjectInt(VAR.ApplicationReset, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.FactorySetting, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.FirmwareVersion, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.HardwareVersion, "", "", PERSISTENT.PERSISTENT_NONE, true, null);

            AddObjectInt(VAR.IOLinkProtocolVersion, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.IOLinkMinCylceTime, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.IOLinkDataInput, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.IOLinkDataOutput, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            AddObjectInt(VAR.IOLinkSIOSupport, 0, "", PERSISTENT.PERSISTENT_NONE, true, null);

            AddObjectInt(VAR.MenuTrend, "", "", PERSISTENT.PERSISTENT_NONE, true, null);
            // Trend cycle time and trend output selection are persisted; the trend data itself is
            // not.
            AddObjectInt(VAR.TrendCycleTime, 0, "", PERSISTENT.PERSISTENT_ALL, true, null);
            AddObjectInt(VAR.TrendOUT, (byte)0, "", PERSISTENT.PERSISTENT_ALL, true, null);
            AddObjectInt(VAR.TrendData, "", "", PERSISTENT.PERSISTENT_NONE, true, null);


            // Placeholders and zeros are applied after registration; this also sets the mark
            // components to 0, replacing their 255 defaults.
            ResetOnlineVariables();

            // Starts in offline handling, which runs UpdateVariableHandling and OnTestModeChange.
            // m_IsCommunicationSet is still false here, so the teach-in selectors end up
            // read-only.
            SetVariableHandling(HANDLING.OBJECT_READWRITE);

            if (desc != null)
            {
                // Default values are imported from the description's definition file through an
                // importer bound to this module.
                CExportImportDeviceData eids = new CExportImportDeviceData(this.Tracer, (ModDtmMain)this.DTMModule);

                eids.ImportFromFile(desc.DefFilename);

                // An empty range file name leaves m_Validator null, which disables validation in
                // WriteGUIValue.
                if (desc.RangeFilename != "")
                {
                    m_Validator = new CValidationParameterList(this.Tracer, (ModDtmMain)this.DTMModule, desc.RangeFilename);
                }
            }

            // Handling is recomputed after the import, so it reflects the values as they stand
            // once the defaults are loaded.
            UpdateVariableHandling();
            Tracer.TraceOut();
        }

        /// <summary>
        /// Turns a read reply into a typed value chosen by the read index. A null DataResponse is
        /// treated as an empty array, and every index that reads bytes checks the length first and
        /// falls back to a zero-filled or placeholder value. Unknown indexes return null.
        /// </summary>
        internal object GetParameterData(IOLinkReadTransactionInfo readinfo)
        {
            object data = null;

            Tracer.TraceIn();

            byte[] bytedata = null;
            long lvalue;
            byte bvalue;
            int ivalue;
            string svalue = "";
            int[] barRangeData = null;

            if ( (readinfo.DataResponse) != null )
            {
                bytedata = readinfo.DataResponse;
            }
            else
            {
                bytedata = new byte[0];
            }


            switch (readinfo.ReadIndex)
            {
                case DTMConsts.CINDEX_STANDARD:
                    // A reply shorter than 16 bytes becomes 16 zero bytes, so FillParameterData
                    // can index up to byte 13 without its own range check.
                    if ((bytedata.Length) < 16)
                    {
                        data = new byte[16];
                    }
                    else
                    {
                        data = bytedata;
                    }
                    break;

                case DTMConsts.CINDEX_VENDOR:
                    // String indexes use the transaction's own string conversion of the reply.
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_PRODUCTNAME:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_PRODUCTID:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_PRODUCTTEXT:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_SERIALNUMBER:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_HARDWAREVERSION:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_FIRMWAREVERSION:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_APPLICATIONSPECIFICNAME:
                    data = readinfo.DataResponseString;
                    break;

                case DTMConsts.CINDEX_ERRORCOUNT:
                    // Bit.MakeWord combines the first two bytes into one count, returned as text;
                    // shorter replies give "-/-", the same placeholder ResetOnlineVariables uses.
                    if ((bytedata.Length) >= 2)
                    {
                        svalue = Bit.MakeWord(bytedata[0], bytedata[1]).ToString();
                    }
                    else
                    {
                        svalue = "-/-";
                    }
                    data = svalue;
                    break;

                case DTMConsts.CINDEX_LASTEVENT:
                    // Returns four ints: [0] the low three bits of byte 1, [1] bits 6 to 7 and [2]
                    // bits 4 to 5 of byte 1 through Bit.GetBitRange, and [3] bytes 1 and 2 joined
                    // as one word. Byte 0 is not read. Example: byte 1 = 0x45 gives [0] = 5. Fewer
                    // than three bytes leave all four at 0.
                    barRangeData = new int[4];
                    barRangeData[0] = 0;
                    barRangeData[1] = 0;
                    barRangeData[2] = 0;
                    barRangeData[3] = 0;

                    if ((bytedata.Length) >= 3)
                    {
                        barRangeData[3] = Bit.MakeWord(bytedata[1], bytedata[2]);

                        barRangeData[0] = bytedata[1] & 0x07;

                        barRangeData[1] = Bit.GetBitRange(bytedata[1], 6, 7);
                        barRangeData[2] = Bit.GetBitRange(bytedata[1], 4, 5);
                    }
                    data = barRangeData;
                    break;

                case DTMConsts.CINDEX_DEVICESTATUS:
                    // First byte as an int, or 0 for an empty reply.
                    if ((bytedata.Length) >= 1)
                    {
                        ivalue = bytedata[0];
                    }
                    else
                    {
                        ivalue = 0;
                    }
                    data = ivalue;
                    break;

                case DTMConsts.CINDEX_PROCESSDATA:
                    if ((bytedata.Length) >= 1)
                    {
                        // Only bit 0 of the first byte is kept, so the result is 0 or 1; for
                        // example 0x03 gives 1 and 0x02 gives 0.
                        ivalue = bytedata[0] & 1;
                    }
                    else
                    {
                        ivalue = 0;
                    }
                    data = ivalue;
                    break;

                case DTMConsts.CINDEX_THRESHOLDON:
                    // These indexes return the reply as the single byte the transaction provides.
                    data = readinfo.DataResponseByte;
                    break;

                case DTMConsts.CINDEX_THRESHOLDOFF:
                    data = readinfo.DataResponseByte;
                    break;

                case DTMConsts.CINDEX_EMITTERCOLOR:
                    data = readinfo.DataResponseByte;
                    break;

                case DTMConsts.CINDEX_TEACHMODE:
                // Single-byte indexes return byte 0 as a boxed byte, or 0 when the reply is empty.
                case DTMConsts.CINDEX_OUTPUTMODE:
                case DTMConsts.CINDEX_LOCALOPERATION:
                case DTMConsts.CINDEX_OPERATIONCONTROL:
                case DTMConsts.CINDEX_LOCATORINDICATIONCONTROL:
                    if ((bytedata.Length) >= 1)
                    {
                        bvalue = bytedata[0];
                    }
                    else
                    {
                        bvalue = 0;
                    }
                    data = bvalue;
                    break;

                case DTMConsts.CINDEX_TEACHRESULT:
                    // Fewer than two bytes become two zero bytes, so FillParameterData can always
                    // read bytes 0 and 1.
                    if ((bytedata.Length) < 2)
                    {
                        data = new byte[2];
                    }
                    else
                    {
                        data = bytedata;
                    }
                    break;

                case DTMConsts.CINDEX_TEACHVALUEMARK:
                    if ((bytedata.Length) < 3)
                    {
                        // The mark fallback is 255, 255, 255 and the background fallback is 0, 0,
                        // 0, matching the defaults those components get in InitializeDataSet.
                        data = new byte[3] {255,255,255};
                    }
                    else
                    {
                        data = bytedata;
                    }
                    break;

                case DTMConsts.CINDEX_TEACHVALUEBACKGROUND:
                    if ((bytedata.Length) < 3)
                    {
                        data = new byte[3];
                    }
                    else
                    {
                        data = bytedata;
                    }
                    break;

                case DTMConsts.CINDEX_LOCALCONTROLSTATE:
                    // Returns two ints: [0] is 1 when any bit of the upper nibble is set, and [1]
                    // is the lower nibble. Example: 0x23 gives [1, 3], 0x07 gives [0, 7], and an
                    // empty reply gives [0, 0].
                    barRangeData = new int[2];
                    barRangeData[0] = 0;
                    barRangeData[1] = 0;

                    if ((bytedata.Length) >= 1)
                    {
                        bvalue = bytedata[0];

                        if ((bvalue & 0xF0) != 0)
                        {
                            barRangeData[0] = 1;
                        }
                        else
                        {
                            barRangeData[0] = 0;
                        }

                        barRangeData[1] = bvalue & 0x0f;
                    }
                    data = barRangeData;
                    break;

                case DTMConsts.CINDEX_USERTAG1:
                    // Four bytes are joined through two MakeWord calls and one MakeDWord call and
                    // returned as decimal text; short replies give "0".
                    if ((bytedata.Length) >= 4)
                    {
                        lvalue = Bit.MakeDWord(Bit.MakeWord(bytedata[0], bytedata[1]), Bit.MakeWord(bytedata[2], bytedata[3]));
                    }
                    else
                    {
                        lvalue = 0;
                    }
                    data = lvalue.ToString();
                    break;

                case DTMConsts.CINDEX_USERTAG2:
                    // Two bytes become one int through MakeWord; short replies give 0.
                    if ((bytedata.Length) >= 2)
                    {
                        ivalue = Bit.MakeWord(bytedata[0], bytedata[1]);
                    }
                    else
                    {
                        ivalue = 0;
                    }
                    data = ivalue;
                    break;

                default:
                    break;
            }
            Tracer.TraceOut();

            // return converted data
            return data;
        }

        /// <summary>
        /// Stores a decoded reply in dataset variables through FillBoValue, which also marks each
        /// value available. Several indexes also change handling: teach colour replies unlock the
        /// colour components, and the operation control reply locks or unlocks the teach controls.
        /// </summary>
        internal void FillParameterData(IOLinkReadTransactionInfo readinfo)
        {
            object data = null;

            byte[] bytedata =null;
            byte localdebug = 0;
            byte operationType =0;

            string responseString = "";
            

            data = GetParameterData(readinfo);

            // A null decode comes from an index GetParameterData does not convert, and nothing is
            // stored for it.
            if (data != null)
            {
                float fvalue;
                int ivalue;
                long lvalue;

                HANDLING handling;
                string strValue;
                string deviceDetailInfomation;

                switch (readinfo.ReadIndex)
                {
                    case DTMConsts.CINDEX_STANDARD:

                        bytedata = (byte[])data;

                        // Vendor, device and function ids are each shown twice, as decimal text
                        // and as "0x" hex with 4 or 6 digits; the device id puts a zero byte in
                        // front of bytes 9 to 11, so it spans three bytes.
                        ivalue = Bit.MakeWord(bytedata[7], bytedata[8]);
                        FillBoValue(VAR.VendorIdHex, false, "0x" + ivalue.ToString("X4"));
                        FillBoValue(VAR.VendorId, false, ivalue.ToString());
                        lvalue = Bit.MakeDWord(Bit.MakeWord(0, bytedata[9]), Bit.MakeWord(bytedata[10], bytedata[11]));
                        FillBoValue(VAR.DeviceIdHex, false, "0x" + lvalue.ToString("X6"));
                        FillBoValue(VAR.DeviceId, false, lvalue.ToString());
                        ivalue = Bit.MakeWord(bytedata[12], bytedata[13]);
                        FillBoValue(VAR.FunctionIdHex, false, "0x" + ivalue.ToString("X4"));
                        FillBoValue(VAR.FunctionId, false, ivalue.ToString());

                        localdebug = bytedata[2];
                        // Only the low six bits count, in tenths of a millisecond. Example: byte 2
                        // = 0x28 is 40, shown as "4.0 ms".
                        fvalue = (localdebug & 0x3F) / 10f;
                        FillBoValue(VAR.IOLinkMinCylceTime, false, fvalue.ToString("0.0") + " ms");

                        localdebug = bytedata[4];
                        // The two hex digits of byte 4 are split by a dot. Example: 0x11 gives
                        // "11" and then "1.1". "X2" always yields two characters for a byte, so
                        // both substrings exist.
                        strValue = localdebug.ToString("X2");
                        strValue = strValue.Substring(0,1) + "." + strValue.Substring(1,1);
                        FillBoValue(VAR.IOLinkProtocolVersion, false, strValue);

                        // The low five bits of byte 5 give the input width; for example 0x42 gives
                        // "2 Bit". Byte 6 gives the output width the same way.
                        localdebug = (byte)(bytedata[5] & 0x1F);
                        FillBoValue(VAR.IOLinkDataInput, false, localdebug.ToString() + " Bit");

                        // Bit 6 of byte 5 is stored as 1 when clear and 2 when set.
                        localdebug = (bytedata[5] & 0x40) == 0 ? (byte)0 : (byte)1;
                        FillBoValue(VAR.IOLinkSIOSupport, false, localdebug + 1);

                        localdebug = (byte)(bytedata[6] & 0x1F);
                        FillBoValue(VAR.IOLinkDataOutput, false, localdebug.ToString() + " Bit");

                        // Bytes 7 to 11 are compared with the expected id bytes. Each mismatch
                        // overwrites the text, so only the last mismatching byte is named.
                        deviceDetailInfomation = "";

                        if (bytedata[7] != DTMConsts.CDEV_VENDORID1) deviceDetailInfomation = "Vendor ID1(" + bytedata[7].ToString() + ") invalid";
                        if (bytedata[8] != DTMConsts.CDEV_VENDORID2) deviceDetailInfomation = "Vendor ID2(" + bytedata[8].ToString() + ") invalid";
                        if (bytedata[9] != DTMConsts.CDEV_DEVICEID1) deviceDetailInfomation = "Device ID1(" + bytedata[9].ToString() + ") invalid";
                        if (bytedata[10] != DTMConsts.CDEV_DEVICEID2) deviceDetailInfomation = "Device ID2(" + bytedata[10].ToString() + ") invalid";
                        if (bytedata[11] != DTMConsts.CDEV_DEVICEID3) deviceDetailInfomation = "Device ID3(" + bytedata[11].ToString() + ") invalid";

                        // On any mismatch, the message is looked up with the device name and the
                        // detail joined by "|", a disconnect is requested, and the message is
                        // raised as an error event.
                        if (deviceDetailInfomation != "")
                        {
                            string msgDeviceIDNotCompatible;

                            msgDeviceIDNotCompatible = "";

                            msgDeviceIDNotCompatible = CToolFunctions.GetLabel(DTMModule.Resource, "GLOBAL", "MsgDeviceNotCompatible","", DTMModule.DtmDeviceName + "|" + deviceDetailInfomation, false);

                            CommModule.DisconnectRequest();

                            DTMModule.Events.OnErrorMessage(msgDeviceIDNotCompatible);
                        }

                        break;

                    case DTMConsts.CINDEX_VENDOR:
                        FillBoValue(VAR.DeviceManufacturer, false, data);
                        break;

                    case DTMConsts.CINDEX_PRODUCTNAME:
                        FillBoValue(VAR.DeviceType, false, data);
                        break;

                    case DTMConsts.CINDEX_PRODUCTID: 
                        FillBoValue(VAR.DeviceOrder, false, data);
                        break;

                    case DTMConsts.CINDEX_PRODUCTTEXT: 
                        FillBoValue(VAR.DeviceFunction, false, data);
                        break;

                    case DTMConsts.CINDEX_SERIALNUMBER: 
                        FillBoValue(VAR.DeviceSerial, false, data);
                        break;

                    case DTMConsts.CINDEX_HARDWAREVERSION:
                        FillBoValue(VAR.HardwareVersion, false, data);
                        break;

                    case DTMConsts.CINDEX_FIRMWAREVERSION:
                        FillBoValue(VAR.FirmwareVersion, false, data);
                        break;

                    case DTMConsts.CINDEX_APPLICATIONSPECIFICNAME:
                        FillBoValue(VAR.Tag, false, data);
                        break;

                    case DTMConsts.CINDEX_OUTPUTMODE:
                        FillBoValue(VAR.OutputPolarity, false, data);
                        break;

                    case DTMConsts.CINDEX_LOCALOPERATION:
                        FillBoValue(VAR.LocalOperation, false, data);
                        break;

                    case DTMConsts.CINDEX_LOCATORINDICATIONCONTROL:
                        FillBoValue(VAR.LocatorIndication, false, data);
                        break;

                    case DTMConsts.CINDEX_USERTAG1:
                        FillBoValue(VAR.UserCode1, false, data);
                        break;

                    case DTMConsts.CINDEX_USERTAG2:
                        FillBoValue(VAR.UserCode2, false, data);
                        break;

                    case DTMConsts.CINDEX_TEACHVALUEMARK:
                        // The reply fills the three mark components and makes them editable, which
                        // lifts the read-only state UpdateVariableHandling puts on them while
                        // offline.
                        bytedata = (byte[])data;
                        FillBoValue(VAR.TeachStatusMarkRed, false, bytedata[0]);
                        FillBoValue(VAR.TeachStatusMarkGreen, false, bytedata[1]);
                        FillBoValue(VAR.TeachStatusMarkBlue, false, bytedata[2]);
                        this.GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed).Handling = HANDLING.OBJECT_READWRITE;
                        this.GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue).Handling = HANDLING.OBJECT_READWRITE;
                        this.GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen).Handling = HANDLING.OBJECT_READWRITE;
                        break;

                    case DTMConsts.CINDEX_TEACHVALUEBACKGROUND:
                        bytedata = (byte[])data;
                        FillBoValue(VAR.TeachStatusBackgroundRed, false, bytedata[0]);
                        FillBoValue(VAR.TeachStatusBackgroundGreen, false, bytedata[1]);
                        FillBoValue(VAR.TeachStatusBackgroundBlue, false, bytedata[2]);
                        this.GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed).Handling = HANDLING.OBJECT_READWRITE;
                        this.GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue).Handling = HANDLING.OBJECT_READWRITE;
                        this.GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen).Handling = HANDLING.OBJECT_READWRITE;
                        break;

                    case DTMConsts.CINDEX_THRESHOLDON:
                        // Threshold replies set TeachValue2 (on) and TeachValue1 (off) and mark
                        // them valid.
                        FillBoValue(VAR.TeachValue2, false, data, true);
                        break;

                    case DTMConsts.CINDEX_THRESHOLDOFF:
                        FillBoValue(VAR.TeachValue1, false, data, true);
                        break;

                    case DTMConsts.CINDEX_EMITTERCOLOR:
                        // Maps the emitter colour byte 1 to 4 onto a display constant and picks
                        // the taught background and mark components of the same colour. Colour 4
                        // uses the fixed targets 0 and 255, and any other byte gives 0, 0, 0.
                        localdebug = (byte)data;
                        operationType = 0;

                        byte backgroundTarget = 0;
                        byte markTarget = 0;
                        switch (localdebug)
                        {
                            case 1:
                                operationType = DTMConsts.CLECCOLOR_RED;
                                backgroundTarget = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed).Byte;
                                markTarget = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed).Byte;
                                break;

                            case 2:
                                operationType = DTMConsts.CLECCOLOR_GREEN;
                                backgroundTarget = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen).Byte;
                                markTarget = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen).Byte;
                                break;

                            case 3:
                                operationType = DTMConsts.CLECCOLOR_BLUE;
                                backgroundTarget = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue).Byte;
                                markTarget = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue).Byte;
                                break;

                            case 4:
                                operationType = DTMConsts.CLECCOLOR_WHITE;
                                backgroundTarget = 0;
                                markTarget = 255;
                                break;

                            default:
                                operationType = 0;
                                backgroundTarget = 0;
                                markTarget = 0;
                                break;
                        }

                        FillBoValue(VAR.OperateEmitterColor, false, operationType);

                        // TeachValue0 always receives the smaller target and TeachValue3 the
                        // larger. Example: colour 2 with background green 30 and mark green 200
                        // gives 30 and 200, and swapped taught values give the same result.
                        if (backgroundTarget < markTarget)
                        {
                            FillBoValue(VAR.TeachValue0, false, backgroundTarget, true);
                            FillBoValue(VAR.TeachValue3, false, markTarget, true);
                        }
                        else
                        {
                            FillBoValue(VAR.TeachValue0, false, markTarget, true);
                            FillBoValue(VAR.TeachValue3, false, backgroundTarget, true);
                        }

                        break;

                    case DTMConsts.CINDEX_TEACHRESULT:

                        bytedata = (byte[])data;

                        // Bit 0 sets TeachStatusMark and bit 1 sets TeachStatusBackground.
                        // localdebug, still 0 from its declaration, becomes 1 if either bit is set
                        // and later decides whether a quality number is shown.
                        if ((bytedata[0] & 0x1) == 0x1)
                        {
                            operationType = 1;
                            localdebug = 1;
                        }
                        else
                        {
                            operationType = 0;
                        }
                        FillBoValue(VAR.TeachStatusMark, false, operationType);

                        if ((bytedata[0] & 0x2) == 0x2)
                        {
                            operationType = 1;
                            localdebug = 1;
                        }
                        else
                        {
                            operationType = 0;
                        }

                        FillBoValue(VAR.TeachStatusBackground, false, operationType);

                        // Result and quality are only reported while TeachInEvaluate is selected:
                        // bit 7 then gives result 5, otherwise 2, and byte 1 is shown as the
                        // quality when bit 0 or 1 was set. Example: {0x81, 57} with evaluate
                        // selected gives mark 1, background 0, result 5 and quality "57".
                        if ((GetObject(DATASET.DATASET_RW, (int)VAR.TeachInEvaluate).Int != 1) )
                        {
                            operationType = 0;
                            responseString = "-/-";
                        }
                        else
                        {
                            if ((bytedata[0] & 0x80) == 0x80)
                            {
                                operationType = 5;
                            }
                            else
                            {
                                operationType = 2;
                            }

                            if (localdebug != 0)
                            {
                                responseString = bytedata[1].ToString();
                            }
                            else
                            {
                                responseString = "-/-";
                            }
                        }

                        FillBoValue(VAR.TeachInResult, false, operationType);
                        FillBoValue(VAR.TeachInQuality, false, responseString);

                        // Bit 4 sets TeachLocalTI to 2, otherwise it is 0.
                        if ((bytedata[0] & 0x10) == 0x10)
                        {
                            operationType = 2;
                        }
                        else
                        {
                            operationType = 0;
                        }

                        FillBoValue(VAR.TeachLocalTI, false, operationType);

                        break;

                    case DTMConsts.CINDEX_OPERATIONCONTROL:
                        FillBoValue(VAR.SensorOperation, false, data);
                        // A nonzero operation control value shows test mode as 5 and locks teach
                        // write, teach read and all six colour components; zero unlocks them. The
                        // cast relies on the boxed byte that GetParameterData returns for this
                        // index.
                        if (((byte)data) != 0)
                        {
                            operationType = 5;
                            handling = HANDLING.OBJECT_READONLY;
                        }
                        else
                        {
                            operationType = 0;
                            handling = HANDLING.OBJECT_READWRITE;
                        }
                        FillBoValue(VAR.TeachTestMode, false, operationType);
                        
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachWrite).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachRead).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue).Handling = handling;
                        GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen).Handling = handling;
                        break;

                    default:
                        break;
                }


            }
        }

        /// <summary>
        /// Packs the current taught components for a write: three bytes in red, green, blue order
        /// for the mark or background index. Any other index returns null, and subindex is not
        /// consulted.
        /// </summary>
        internal byte[] GetDeviceData(UInt16 index, byte subindex)
        {
            byte[] data = null;

            Tracer.TraceIn();

            switch (index)
            {
                case DTMConsts.CINDEX_TEACHVALUEMARK:

                    data = new byte[3];

                    data[0] = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed).Byte;
                    data[1] = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen).Byte;
                    data[2] = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue).Byte;
                    break;

                case DTMConsts.CINDEX_TEACHVALUEBACKGROUND:

                    data = new byte[3];

                    data[0] = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed).Byte;
                    data[1] = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen).Byte;
                    data[2] = GetObject(DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue).Byte;
                    break;
            }

            Tracer.TraceOut();

            return data;
        }

        /// <summary>
        /// Handles an edit from the GUI. The value is first passed through the range validator when
        /// one exists, then device actions are queued as transactions with this object as callback,
        /// and finally the base class stores the value, adjusted or not. Objects without a case
        /// here get their status set to defaulted before that store.
        /// </summary>
        public override bool WriteGUIValue( DATASET enDataSet, int ObjectId, object Value )
		{
			bool ret = false;

            Tracer.TraceIn();

            byte responseData = 0;
            byte[] wordData = null;

            if (m_Validator != null)
            {
                Value = m_Validator.ValidateValue(ObjectId, Value, true, null);
            }

            switch ( ObjectId )
			{
				case (int)VAR.FactorySetting: //Factory setting
					{
                        // Writes the single byte 0x82 to the system command index and then asks
                        // for the teach values to be read again; the write confirmation triggers a
                        // diagnosis read in OnTransactionResponse.
                        CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_SYSTEMCOMMAND, 0, new byte[]{0x82}), this);

                        ((DTMComm)CommModule).ReadTeachValues();

					}
					break;

				case (int)VAR.ApplicationReset: //Application reset
                    {
                        // Same flow as the case above, but with the byte 0x81.
                        CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_SYSTEMCOMMAND, 0, new byte[] { 0x81 }), this);

                        ((DTMComm)CommModule).ReadTeachValues();
					}
					break;

				case (int)VAR.LocatorIndication: //Locator indication
					{
                        // Convert.ToByte throws for numbers outside 0 to 255 or for non-numeric
                        // text, so such a value ends the call before any transaction is queued or
                        // the base store runs.
                        responseData = Convert.ToByte(Value);

                        CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_LOCATORINDICATIONCONTROL, 0, new byte[] { responseData }), this);

                        ((DTMComm)CommModule).ReadTeachValues();
					}
					break;

				case (int)VAR.SensorOperation: //Sensor operation
					{
                        responseData = Convert.ToByte(Value);

                        // The operation control write is followed by reads of teach values and
                        // diagnosis; the reply's handling effect is applied in FillParameterData.
                        CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_OPERATIONCONTROL, 0, new byte[] { responseData }), this);

                        ((DTMComm)CommModule).ReadTeachValues();

                        ((DTMComm)CommModule).ReadDiagnosis();
					}
					break;

                case (int)VAR.TeachRead:
                    {
                        // Reads result, mark and background in that order; the replies come back
                        // through OnTransactionResponse into FillParameterData.
                        CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHRESULT, 0), this);
                        CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHVALUEMARK, 0), this);
                        CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHVALUEBACKGROUND, 0), this);
                    }
                    break;

                case (int)VAR.TeachWrite:
                    {
                        // Sends the current mark and background components from GetDeviceData,
                        // then reads the teach result so the status shown reflects the write.
                        CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHVALUEMARK, 0, GetDeviceData(DTMConsts.CINDEX_TEACHVALUEMARK, 0)), this);
                        CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHVALUEBACKGROUND, 0, GetDeviceData(DTMConsts.CINDEX_TEACHVALUEBACKGROUND, 0)), this);
                        CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHRESULT, 0), this);

                        ((DTMComm)CommModule).ReadTeachValues();
                    }
                    break;

                case (int)VAR.TeachInDynamic:
                case (int)VAR.TeachInMark:
                case (int)VAR.TeachInBackground:
                case (int)VAR.TeachInLocal:
                case (int)VAR.TeachInOperate:
                case (int)VAR.TeachInEvaluate:
                    // The six selectors act as radio buttons: all are cleared, then the edited one
                    // is set to 1. The value that came from the GUI plays no part in choosing the
                    // mode byte.
                    GetObject(DATASET.DATASET_RW, (int)VAR.TeachInDynamic).Value = 0;
                    GetObject(DATASET.DATASET_RW, (int)VAR.TeachInMark).Value = 0;
                    GetObject(DATASET.DATASET_RW, (int)VAR.TeachInBackground).Value = 0;
                    GetObject(DATASET.DATASET_RW, (int)VAR.TeachInLocal).Value = 0;
                    GetObject(DATASET.DATASET_RW, (int)VAR.TeachInOperate).Value = 0;
                    GetObject(DATASET.DATASET_RW, (int)VAR.TeachInEvaluate).Value = 0;
                    GetObject(DATASET.DATASET_RW, ObjectId).Value = 1;

                    wordData = new byte[1];
                    // Mode byte per selector: operate 0, mark 1, background 2, dynamic 3, evaluate
                    // 0x0f, local 0x1f.
                    switch (ObjectId)
                    {
                        case (int)VAR.TeachInOperate:
                            wordData[0] = 0;
                            break;
                        case (int)VAR.TeachInMark:
                            wordData[0] = 1;
                            break;
                        case (int)VAR.TeachInBackground:
                            wordData[0] = 2;
                            break;
                        case (int)VAR.TeachInDynamic:
                            wordData[0] = 3;
                            break;
                        case (int)VAR.TeachInEvaluate:
                            wordData[0] = 0xf;
                            break;
                        case (int)VAR.TeachInLocal:
                            wordData[0] = 0x1f;
                            break;
                    }

                    // The mode write is followed by reads of result, mark and background, so the
                    // display catches up with the new mode.
                    CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHMODE, 0, wordData), this);

                    CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHRESULT, 0), this);
                    CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHVALUEMARK, 0), this);
                    CommModule.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommModule.CommunicationReference, DTMConsts.CINDEX_TEACHVALUEBACKGROUND, 0), this);

                    ((DTMComm)CommModule).ReadTeachValues();

                    break;
                default:
                    // Objects this method does not act on are flagged as defaulted before the base
                    // store.
                    GetObject(enDataSet, ObjectId).Status = OBJECT_STATUS.STATUS_VALUE_DEFAULTED;
                    break;

            }

            // Runs for every object, including those handled above, and its result is what this
            // method returns.
            ret = base.WriteGUIValue(enDataSet, ObjectId, Value);

            Tracer.TraceOut();

            return ret;
        }

        /// <summary>
        /// Stores the offline-parameter handling and re-derives every dependent handling in one
        /// pass.
        /// </summary>
        internal void SetVariableHandling(HANDLING handling)
        {
            Tracer.TraceIn();
            m_Handling = handling;
            UpdateVariableHandling();
            Tracer.TraceOut();
        }

        /// <summary>
        /// Description id, or the device name when no description supplied one.
        /// </summary>
        internal string DeviceId
        { 
            get
            {
                return m_DeviceId;
            }
        }

        internal string HelpFile
        {
            get
            {
                return m_HelpFile;
            }
        }

        internal string DefHelpFile
        {
            get
            {
                return m_DefHelpFile;
            }
        }

        /// <summary>
        /// True while at least one distance window is open, according to the counts kept by
        /// OnActiveXChange; the two properties below work the same way.
        /// </summary>
        internal bool DistanceWindowOpen
        {
            get
            {
                return m_DistanceWindowCount > 0;
            }
        }

        internal bool TrendWindowOpen
        {
            get
            {
                return m_TrendWindowCount > 0;
            }
        }

        internal bool DiagnosisWindowOpen
        {
            get
            {
                return m_DiagnosisWindowCount > 0;
            }
        }
        #endregion

        #region private helper methodes

        /// <summary>
        /// Piecewise linear curve from a raw red value to a 0 to 255 display component, truncated
        /// by the int cast. Example: 20 gives 7.23*20-63 = 81.6, so 81; 24 gives 110 and 25 gives
        /// 112, so the pieces nearly meet; values above 120 saturate at 255.
        /// </summary>
        private int GetRedRgb(int color)
        {
            int hValue = 0;

            if (color < 11)
            {
                hValue = 0;
            }
            else if (color <= 24)
            {
                hValue = (int)(7.23 * color - 63.0);
            }
            else if (color <= 120)
            {
                hValue = (int)(1.5 * color + 75.0);
            }
            else
            {
                hValue = 255;
            }

            return hValue;
        }

        /// <summary>
        /// Green curve: below 10 gives 0, 10 to 16 adds 6 (16 to 22), up to 23 follows 6.4x-86 (23
        /// gives 61), up to 98 follows 2.5x+8 (98 gives 253), and higher values give 255.
        /// </summary>
        private int GetGreenRgb(int color)
        {
            int hValue = 0;

            if (color < 10)
            {
                hValue = 0;
            }
            else if (color <= 16)
            {
                hValue = (color + 6);
            }
            else if (color <= 23)
            {
                hValue = (int)(6.4 * color - 86.0);
            }
            else if (color <= 98)
            {
                hValue = (int)(2.5 * color + 8.0);
            }
            else
            {
                hValue = 255;
            }

            return hValue;
        }

        /// <summary>
        /// Blue curve in four pieces: for example 6 gives 15, 18 gives 38, 21 gives 84, and 109
        /// gives 255.2, truncated to 255; values above 109 give 255 and values below 6 give 0.
        /// </summary>
        private int GetBlueRgb(int color)
        {
            int hValue = 0;

            if ((color) < 6)
            {
                hValue = 0;
            }
            else if ((color) <= 17)
            {
                hValue = (int)(0.6 * color + 12.0);
            }
            else if ((color) <= 21)
            {
                hValue = (int)(15.4 * color - 239.0);
            }
            else if ((color) <= 109)
            {
                hValue = (int)(1.8 * color + 59.0);
            }
            else
            {
                hValue = 255;
            }

            return hValue;
        }

        /// <summary>
        /// Derives the device-action handling as the inverse of m_Handling. Offline, with READWRITE
        /// parameters, it locks teach write and read, the colour components, local control and the
        /// service actions. Online, it unlocks teach write, teach read and the service actions, but
        /// leaves the colour components as they are until a teach colour or operation control reply
        /// changes them.
        /// </summary>
        private void UpdateVariableHandling()
        {
            HANDLING localHadnling;

            if (m_Handling == HANDLING.OBJECT_READWRITE)
            {
                localHadnling = HANDLING.OBJECT_READONLY;
            }
            else
            {
                localHadnling = HANDLING.OBJECT_READWRITE;
            }

            {
                HANDLING h = localHadnling;

                // Test mode handling is applied again first, so the teach-in selectors follow the
                // current online flag.
                OnTestModeChange( GetObject( DATASET.DATASET_RW, (int)VAR.TeachTestMode ) );
                if ( h == HANDLING.OBJECT_READONLY )
                {
                    // Local control is zeroed whenever these controls become read-only.
                    FillBoValue( VAR.LocalControl, false, 0 );
                }
                GetObject( DATASET.DATASET_RW, (int)VAR.TeachWrite ).Handling = h;
                GetObject( DATASET.DATASET_RW, (int)VAR.TeachRead ).Handling = h;
                // The colour components are only ever locked here, never unlocked.
                if ( h == HANDLING.OBJECT_READONLY )
                {
                    GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed ).Handling = h;
                    GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue ).Handling = h;
                    GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen ).Handling = h;
                    GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed ).Handling = h;
                    GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue ).Handling = h;
                    GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen ).Handling = h;
                }
            }
            // The service actions share the same inverse handling as teach write and read.
            GetObject(DATASET.DATASET_RW, (int)VAR.SensorOperation).Handling = localHadnling;
            GetObject(DATASET.DATASET_RW, (int)VAR.LocatorIndication).Handling = localHadnling;
            GetObject(DATASET.DATASET_RW, (int)VAR.ApplicationReset).Handling = localHadnling;
            GetObject(DATASET.DATASET_RW, (int)VAR.FactorySetting).Handling = localHadnling;

        }

        /// <summary>
        /// Writes either the initial value or the current value, as the flag chooses, and marks the
        /// object available in both cases.
        /// </summary>
        internal void FillBoValue(CWGenericDataType gobj, bool initialdataflag, object datavalue)
        {
            if (initialdataflag)
            {
                gobj.InitValue = datavalue;
            }
            else
            {
                gobj.Value = datavalue;
            }

            gobj.Status = OBJECT_STATUS.STATUS_VALUE_AVAILABLE;
        }

        internal void FillBoValue(VAR variable, bool initialdataflag, object datavalue)
        {
            CWGenericDataType gobj;

            gobj = GetObject(DATASET.DATASET_RW, (int)variable);

            FillBoValue(gobj, initialdataflag, datavalue);
        }

        /// <summary>
        /// Sets validity before the value is written; FillParameterData uses this for the teach
        /// values that start invalid.
        /// </summary>
        internal void FillBoValue(VAR variable, bool initialdataflag, object datavalue, bool validity)
		{
			CWGenericDataType gobj;
			gobj = GetObject(DATASET.DATASET_RW, (int)variable);
			gobj.Validity = validity;
			FillBoValue(gobj, initialdataflag, datavalue);
        }
        /// <summary>
        /// Marks an object available again after the device confirms its write; the value itself is
        /// left unchanged.
        /// </summary>
        private void ResetBoValueToBeWrittenState(VAR variable)
        {
            CWGenericDataType gobj;
            gobj = GetObject(DATASET.DATASET_RW, (int)variable);
            gobj.Status = OBJECT_STATUS.STATUS_VALUE_AVAILABLE;
        }

        #region TrendData
        
  
        private void FillTrendValue(TREND_PARNAME parname, string data, DateTime dt)
        {
        }
        #endregion


        /// <summary>
        /// Restores every device-read variable to its offline look: text fields get "-/-", numeric
        /// ones get 0, teach values become invalid 0, and the colour components become 0.
        /// </summary>
        private void ResetOnlineVariables()
        {
            Tracer.TraceIn();

            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceManufacturer).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceType).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceFunction).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceOrder).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceSerial).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.ProtocolRevision).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.VendorId).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceId).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.FunctionId).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.VendorIdHex).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceIdHex).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.FunctionIdHex).Value = "-/-";

            GetObject(DATASET.DATASET_RW, (int)VAR.LastEventInstance).Value = 0;
            GetObject(DATASET.DATASET_RW, (int)VAR.LastEventCategory).Value = 0;
            GetObject(DATASET.DATASET_RW, (int)VAR.LastEventMode).Value = 0;
            GetObject(DATASET.DATASET_RW, (int)VAR.LastEventCode).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.DeviceStatus).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.ErrorCount).Value = "-/-";

            GetObject( DATASET.DATASET_RW, (int)VAR.OutputValue ).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.OutputValueHex ).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.Detection ).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.SwitchSetting ).Value = 0;

            GetObject( DATASET.DATASET_RW, (int)VAR.IOLinkProtocolVersion ).Value = "-/-";
            GetObject( DATASET.DATASET_RW, (int)VAR.IOLinkMinCylceTime ).Value = "-/-";
            GetObject( DATASET.DATASET_RW, (int)VAR.IOLinkDataInput ).Value = "-/-";
            GetObject( DATASET.DATASET_RW, (int)VAR.IOLinkDataOutput ).Value = "-/-";
            GetObject( DATASET.DATASET_RW, (int)VAR.IOLinkSIOSupport ).Value = 0;

            GetObject( DATASET.DATASET_RW, (int)VAR.TeachInResult ).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachInQuality ).Value = "-/-";

            // Validity is cleared before each value is zeroed, undoing the valid flag
            // FillParameterData sets.
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue0).Validity = false;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue0).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue1).Validity = false;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue1).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue2).Validity = false;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue2).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue3).Validity = false;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachValue3).Value = 0;

            GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundRed).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundGreen).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusBackgroundBlue).Value = 0;

            GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusMarkRed).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusMarkGreen).Value = 0;
            GetObject( DATASET.DATASET_RW, (int)VAR.TeachStatusMarkBlue).Value = 0;

            GetObject(DATASET.DATASET_RW, (int)VAR.SensorOperation).Value = 0;
            GetObject(DATASET.DATASET_RW, (int)VAR.LocatorIndication).Value = 0;

            GetObject(DATASET.DATASET_RW, (int)VAR.FirmwareVersion).Value = "-/-";
            GetObject(DATASET.DATASET_RW, (int)VAR.HardwareVersion).Value = "-/-";

            // These five go through FillBoValue, so unlike the lines above they are also marked
            // available.
            FillBoValue(VAR.OperateEmitterColor, false, 0);
            FillBoValue(VAR.DeviceConnected, false, 0);
            FillBoValue(VAR.MarkDetectValue, false, 0);
            FillBoValue(VAR.DeviceYellowLED, false, 0);
            FillBoValue(VAR.TeachTestMode, false, 0);

            Tracer.TraceOut();
        }

        /// <summary>
        /// Creates a generic data object named after the enum member, so VAR.Tag becomes "Tag",
        /// sets its validity, and registers it with the base under the numeric id with an optional
        /// change callback. The object is returned so callers can adjust it further, as the
        /// identification entries do with Handling.
        /// </summary>
        CWGenericDataType AddObjectInt(VAR var, object defvalue, string unit, PERSISTENT persistent, bool validity, ObjectChanged changedcallback)
        {
            CWGenericDataType d;

            d = new CWGenericDataType( var.ToString(), defvalue, unit, persistent);
            d.Validity = validity;

            base.AddObject( (int)var, d, changedcallback);

            return d;
        }


        #endregion

        #region ITransactionCallback Members

        /// <summary>
        /// When a transaction block finishes, is ignored or fails, background and online blocks
        /// trigger fresh reads of teach values and diagnosis; other block types and other states do
        /// nothing.
        /// </summary>
        void ITransactionCallback.OnTransactionBlockStateChange( TransactionBlock TBlock, TBLOCK_STATE blockState)
        {
            Tracer.TraceIn();
            switch (blockState)
            {
                case TBLOCK_STATE.STATE_EXECUTION_DONE:
                case TBLOCK_STATE.STATE_IGNORED:
                case TBLOCK_STATE.STATE_FAILED:
                    switch (TBlock.Type)
                    {
                        case TRANSACTION_TYPE.BACKGROUND:
                        case TRANSACTION_TYPE.ONLINE:
                            ((DTMComm)CommModule).ReadTeachValues();

                            ((DTMComm)CommModule).ReadDiagnosis();
                            break;
                    }
                    break;

            }
            Tracer.TraceOut();
        }

        /// <summary>
        /// Dispatches each reply: read replies are decoded and stored through FillParameterData,
        /// and write confirmations mark the written variables available again. Only a system
        /// command write leads to a diagnosis read; operation control and locator writes are
        /// acknowledged without further work.
        /// </summary>
        void ITransactionCallback.OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            Tracer.TraceIn();
            if (TInfo is IOLinkReadTransactionInfo)
            {
                IOLinkReadTransactionInfo IOLtinf = TInfo as IOLinkReadTransactionInfo;
                FillParameterData(IOLtinf);
            }
            else if (TInfo is IOLinkWriteTransactionInfo)
            {
                IOLinkWriteTransactionInfo IOLtinf = TInfo as IOLinkWriteTransactionInfo;

                bool TriggerDiagnosis = false;


                switch (IOLtinf.WriteIndex)
                {
                    case DTMConsts.CINDEX_SYSTEMCOMMAND:
                        TriggerDiagnosis = true;
                        break;
                    case DTMConsts.CINDEX_OPERATIONCONTROL:
                    case DTMConsts.CINDEX_LOCATORINDICATIONCONTROL:
                        break;
                    case DTMConsts.CINDEX_USERTAG1:
                        ResetBoValueToBeWrittenState(VAR.UserCode1);
                        break;
                    case DTMConsts.CINDEX_USERTAG2:
                        ResetBoValueToBeWrittenState(VAR.UserCode2);
                        break;
                    case DTMConsts.CINDEX_OUTPUTMODE:
                        ResetBoValueToBeWrittenState(VAR.OutputPolarity);
                        break;
                    case DTMConsts.CINDEX_LOCALOPERATION:
                        ResetBoValueToBeWrittenState(VAR.LocalOperation);
                        break;
                    case DTMConsts.CINDEX_TEACHVALUEMARK:
                        ResetBoValueToBeWrittenState(VAR.TeachStatusMarkRed);
                        ResetBoValueToBeWrittenState(VAR.TeachStatusMarkGreen);
                        ResetBoValueToBeWrittenState(VAR.TeachStatusMarkBlue);
                        break;
                    case DTMConsts.CINDEX_TEACHVALUEBACKGROUND:
                        ResetBoValueToBeWrittenState(VAR.TeachStatusBackgroundRed);
                        ResetBoValueToBeWrittenState(VAR.TeachStatusBackgroundGreen);
                        ResetBoValueToBeWrittenState(VAR.TeachStatusBackgroundBlue);
                        break;
                    case DTMConsts.CINDEX_APPLICATIONSPECIFICNAME:
                        ResetBoValueToBeWrittenState(VAR.Tag);
                        break;
                    default: break;
                }

                if (TriggerDiagnosis)
                {
                    ((DTMComm)CommModule).ReadDiagnosis();
                }
            }

            Tracer.TraceOut();
        }
        #endregion

        /// <summary>
        /// Object ids used with AddObject and GetObject. Each value is set explicitly, so
        /// reordering members does not change an id, but renaming a member changes the object name
        /// AddObjectInt derives from it.
        /// </summary>
        internal enum VAR : int
        {
            DtmName = 1,
            MenuDtmInformation = 2,
            DeviceGroup = 3,
            DtmVersion = 4,
            DtmBuildDate = 5,
            MenuIdentification = 6,
            MenuSensorInfo = 7,
            DeviceManufacturer = 8,
            DeviceType = 9,
            DeviceFunction = 10,
            DeviceOrder = 11,
            DeviceSerial = 12,
            MenuIOLinkDeviceInfo = 13,
            ProtocolRevision = 14,
            VendorId = 15,
            DeviceId = 16,
            FunctionId = 17,
            VendorIdHex = 18,
            DeviceIdHex = 19,
            FunctionIdHex = 20,
            Decimal = 21,
            HexaDecimal = 22,
            MenuUserSpecificInfo = 23,
            Tag = 24,
            UserCode1 = 25,
            UserCode2 = 26,
            MenuParameter = 27,
            MenuJobParameter = 28,
            MenuTeachIn = 29,
            MenuEvaluation = 30,
            MenuOperation = 31,
            MenuTeachInParameter = 32,
            TeachInDynamic = 33,
            TeachInMark = 34,
            TeachInBackground = 35,
            TeachInLocal = 36,
            TeachInOperate = 37,
            TeachInEvaluate = 38,
            TeachInResult = 39,
            TeachInQuality = 40,
            DeviceYellowLED = 41,
            MenuTeachStatus = 42,
            MenuTeachStatusNewValue = 43,
            TeachStatusMark = 44,
            TeachStatusBackground = 45,
            MenuTeachValue = 46,
            MenuTeachValueColor = 47,
            TeachStatusMarkRed = 48,
            TeachStatusMarkGreen = 49,
            TeachStatusMarkBlue = 50,
            TeachStatusMarkColor = 51,
            TeachStatusBackgroundRed = 52,
            TeachStatusBackgroundGreen = 53,
            TeachStatusBackgroundBlue = 54,
            TeachStatusBackgroundColor = 55,
            TeachWrite = 56,
            TeachRead = 57,
            TeachTestMode = 58,
            TeachLocalTI = 59,
            MenuOperationParameter = 60,
            OperateEmitterColor = 61,
            MenuOperateThreshold = 62,
            MenuOperateContrast = 63,
            TeachValue0 = 64,
            TeachValue1 = 65,
            TeachValue2 = 66,
            TeachValue3 = 67,
            OperateMark = 68,
            OperateBackground = 69,
            MenuConfiguration = 70,
            OutputPolarity = 71,
            LocalOperation = 72,
            MenuLocalControlStatus = 73,
            UpdateLocalControlStatus = 74,
            MenuLocalControl = 75,
            LocalControl = 76,
            SwitchSetting = 77,
            MenuDiagnosis = 78,
            MenuUpdateControl = 79,
            MenuDiagnosticFunctions = 80,
            MenuLastEventCode = 81,
            LastEventInstance = 82,
            LastEventCategory = 83,
            LastEventMode = 84,
            LastEventCode = 85,
            DeviceStatus = 86,
            ErrorCount = 87,
            MenuProcessData = 88,
            OutputValue = 89,
            OutputValueHex = 90,
            Detection = 91,
            MarkDetectValue = 92,
            OutputValueDec = 93,
            MenuService = 94,
            MenuTestFunction = 95,
            SensorOperation = 96,
            MenuLocatorIndication = 97,
            LocatorIndication = 98,
            MenuResetFunction = 99,
            ApplicationReset = 100,
            FactorySetting = 101,
            MenuApplicationReset = 102,
            MenuFactorySetting = 103,
            MenuDeviceVersion = 104,
            FirmwareVersion = 105,
            HardwareVersion = 106,
            IOLinkProtocolVersion = 107,
            IOLinkMinCylceTime = 108,
            IOLinkDataInput = 109,
            IOLinkDataOutput = 110,
            IOLinkSIOSupport = 111,
            MenuTrend = 112,
            TrendOUT = 113,
            TrendData = 114,
            TrendSave = 115,
            TrendLoad = 116,
            TrendCycleTime = 117,
            DeviceName = 118,
            DeviceConnected = 119,
            DataSource = 120,
            MenuHelp = 121,
            MenuAbout = 122,
            MenuDetectionRange = 123,
        }
    }
}
