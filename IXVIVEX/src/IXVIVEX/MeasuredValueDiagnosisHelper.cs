namespace IXVIVEX
{
	using System;
	using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using CyleNor;

    [ComVisibleAttribute(false)]
    internal class MeasuredValueDiagnosisHelper : DTMBaseClass, ITransactionCallback
    {
        #region private types

        private enum HELPERSTATE
        {
            OFF = 0,
            CYCLICREFRESH = 1,
            ONESHOT = 2
        }

        #endregion


        #region constants

        /// <summary>
        /// Milliseconds; one read is issued per tick at most, so a full round of six indices takes
        /// at least 300 ms.
        /// </summary>
        private const int CTIMERINTERVALL_FAST = 50;

        // Device values used for output state determination
        private const byte CDX_NOT_TEACH_STATE = 0;
        private const byte CDX_OUTPUT_NOT_INVERTED = 0;
        private const int CDX_SWITCHED_OFF = 0;
        private const int CDX_SWITCHED_ON = 1;
        private const int CDX_SWITCH_1 = 0;

        // Values shown in the user interface
        private const int CPF1_UNMARKED = 0;
        private const int CPF1_MARKED = 1;
        private const int CPF1_LOC_SWITCH_ON = 2;
        private const int CPF1_LOC_SWITCH_OFF = 0;

        #endregion


        #region private member variables

        private System.Windows.Forms.Timer m_Timer;
        private HELPERSTATE m_State = HELPERSTATE.OFF;
        private ModDtmMain m_Dtm = null;
        private DTMBO m_Bo = null;
        private DTMComm m_Comm = null;
        // Next item variables to be read in background state
        private int m_NextReadIndex = 0;
        /// <summary>
        /// Read order matters: teach mode and output mode are read before CDX_OUTPUT_PARAM so its
        /// interpretation uses current values.
        /// </summary>
        private UInt16[] m_ReadIndeces = null;

        private CWIoLinkCommunication.IOLinkReadTransactionInfo m_PendingTransaction = null;

        private bool   m_Online = false;
        private byte m_OutputMode = 0;
        private byte m_TeachMode = 0;

        #endregion


        #region Life cycle

        public MeasuredValueDiagnosisHelper(ModDtmMain dtm) : base(dtm.Tracer)
        {
            Tracer.TraceIn();
            m_Dtm = dtm;
            m_Bo = (DTMBO)m_Dtm.CommModule.BOModule;
            m_Comm = (DTMComm)m_Dtm.CommModule;

            // List of parameters to be read now and then
            m_ReadIndeces = new UInt16[6];
            m_ReadIndeces[0] = (UInt16)DEVICE_INDICES.CDX_LOC_TEACH_MODE;
            m_ReadIndeces[1] = (UInt16)DEVICE_INDICES.CDX_OUTPUT;
            m_ReadIndeces[2] = (UInt16)DEVICE_INDICES.CDX_SWITCH;
            m_ReadIndeces[3] = (UInt16)DEVICE_INDICES.CDX_OUTPUT_PARAM;
            m_ReadIndeces[4] = (UInt16)DEVICE_INDICES.CDX_DEVICE_STATE;
            m_ReadIndeces[5] = (UInt16)DEVICE_INDICES.CDX_EVENTS;

            // Background task for measured value monitoring
            m_Timer = new Timer();
            // A Windows Forms timer, so ticks and the responses they start run on the UI thread.
            m_Timer.Tick += new EventHandler(this.TimerEventProcessor);
            m_Timer.Interval = CTIMERINTERVALL_FAST;
            m_Timer.Start();

            // Appended to the existing handler chain so other subscribers keep getting state
            // changes.
            m_Dtm.Delegates.DelegateStateChanged += new CyleNor.DelegateStateChanged(this.OnStateChange);
            Tracer.TraceOut();
        }

        #endregion

        #region Dispose

        protected override bool Dispose(bool disposing)
        {
            bool done = false;
            Tracer.TraceIn();

            if (disposing)
            {
                // Stopped before disposal so no tick runs against the nulled members below.
                m_Timer.Stop();
                m_Timer.Dispose();
                m_Dtm.Delegates.DelegateStateChanged -= new CyleNor.DelegateStateChanged(this.OnStateChange);
                m_State = HELPERSTATE.OFF;
                done = true;
            }

            if (done)
            {
                m_Timer = null;
                m_Dtm = null;
                m_Bo = null;
                m_Comm = null;
            }
            Tracer.TraceOut();
            return done;
        }

        #endregion

        #region public interface

        internal void OneShot()
        {
            // A one-shot request is ignored while cyclic refresh is running, since that already
            // reads everything.
            if (!IsDisposed  &&  this.m_State != HELPERSTATE.CYCLICREFRESH)
            {
                m_State = HELPERSTATE.ONESHOT;
            }
        }

        #endregion


        #region management functions
        /// <summary>
        /// Control a timer which updates the device signal strength if no other transaction is pending
        /// </summary>
        void OnStateChange(CWBaseDefinitions.FDT_STATE oldState, CWBaseDefinitions.FDT_STATE newState)
        {
            Tracer.TraceIn();
            switch (newState)
            {
                case CWBaseDefinitions.FDT_STATE.CONNECTED:
                    m_Online = true;
                    this.UpdateOnlineMonitoring();
                    break;

                case CWBaseDefinitions.FDT_STATE.DISCONNECTED:
                    m_Online = false;
                    this.UpdateOnlineMonitoring();
                    break;

                default:
                    break;

            }
            Tracer.TraceOut();
        }

        void UpdateOnlineMonitoring()
        {
            // Switch monitoring off, if device is not online anymore
            if (!m_Online)
            {
                m_State = HELPERSTATE.OFF;
            }
        }

        void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            // Only one read is in flight at a time; the tick is skipped until the response clears
            // the pending transaction.
            if (!IsDisposed  &&  m_PendingTransaction == null)
            {
                // Do nothing if we are not online
                if (m_Online)
                {
                    m_State = HELPERSTATE.CYCLICREFRESH;
                }
                else
                {
                    m_State = HELPERSTATE.OFF;
                    return;
                }

                if (m_State == HELPERSTATE.CYCLICREFRESH  ||  m_State == HELPERSTATE.ONESHOT)
                {
                    // read next parameter
                    m_PendingTransaction = CWIoLinkCommunication.IOLinkReadTransactionInfo.MakeReadTransaction(m_Comm.CommunicationReference, m_ReadIndeces[m_NextReadIndex], 0);
                    if (m_Comm.TransactionRequest(m_PendingTransaction, this, CWBaseDefinitions.TRANSACTION_PRIORITY.LOW))
                    {
                        // The index advances only when the request was accepted, so a refused read
                        // is retried on the next tick.
                        m_NextReadIndex++;

                        if (m_NextReadIndex >= m_ReadIndeces.Length)
                        {
                            m_NextReadIndex = 0;

                            if (m_State == HELPERSTATE.ONESHOT)
                            {
                                m_State = HELPERSTATE.OFF;
                            }
                        }
                    }
                    else
                    {
                        // Cleared so the next tick can try again.
                        m_PendingTransaction = null;
                    }
                }
            }
        }

        #endregion
        

        #region ITransactionCallback Members

        void CyleNor.ITransactionCallback.OnTransactionBlockStateChange(CyleNor.TransactionBlock TBlock, CWBaseDefinitions.TBLOCK_STATE blockState)
        {
        }

        public void OnTransactionResponse(CyleNor.BaseTransactionInfo TInfo)
        {
            // A response that arrives after Dispose finds no business object and is dropped.
            if (TInfo is CWIoLinkCommunication.IOLinkReadTransactionInfo && !IsDisposed)
            {
                CWIoLinkCommunication.IOLinkReadTransactionInfo t = TInfo as CWIoLinkCommunication.IOLinkReadTransactionInfo;
                Object result = null;
                // A null result leaves all BO values unchanged, but the pending transaction is
                // still released below.
                result = m_Bo.GetParameterData(t);
                if (result != null)
                {
                    int value = 0;
                    string strTime = "";
                    int[] returnArray = null;
                    switch (t.ReadIndex)
                    {

                        // Teach-In status - used for output state determination 
                        case (UInt16)DEVICE_INDICES.CDX_LOC_TEACH_MODE:
                            m_TeachMode = (byte)result;
                            break;

                        // Output mode - used for output state determination 
                        case (UInt16)DEVICE_INDICES.CDX_OUTPUT:
                            m_OutputMode = (byte) result;
                            break;
                        // Switch output
                        case (UInt16)DEVICE_INDICES.CDX_OUTPUT_PARAM:
                            value = (int)result;

                            // Option dialog: Switch Output - and immediately show in text form
                            m_Bo.FillBoValue(DTMBO.VAR.OutputValue, /*updatebo*/ false, value + 1);
                            m_Bo.FillBoValue(DTMBO.VAR.OutputValueHex, /*updatebo*/ false, value + 1);

                            // Switching output state is interpreted as detection event if not in teach state and device is not in teach mode
                            if (m_TeachMode == CDX_NOT_TEACH_STATE)
                            {
                                // With inverted output the raw switch state is flipped, so
                                // detection reflects the physical mark, e.g. raw 1 becomes 0.
                                if (m_OutputMode != CDX_OUTPUT_NOT_INVERTED)
                                {
                                    value = (value != CDX_SWITCHED_OFF)?CDX_SWITCHED_OFF:CDX_SWITCHED_ON;
                                }
 
                                m_Bo.FillBoValue(DTMBO.VAR.Detection, /*updatebo*/ false, value + 1);
                            }
                            else
                            {
                                // While teaching, detection is shown as 0, which no mapped device
                                // value produces.
                                m_Bo.FillBoValue(DTMBO.VAR.Detection, /*updatebo*/ false, 0);
                            }

                            // Trend data diagram: Switch output, depends on output mode setting; outside
                            // teach mode the value above is already inverted
                            if (m_OutputMode != CDX_OUTPUT_NOT_INVERTED && m_TeachMode != CDX_NOT_TEACH_STATE)
                            {
                                value = (value != CDX_SWITCHED_OFF) ? CDX_SWITCHED_OFF : CDX_SWITCHED_ON;
                            }
                            DateTime now = DateTime.Now;
                            // Timestamp with milliseconds, e.g. "05/01/2024 13:04:07.123", so
                            // entries from 50 ms polling stay distinct.
                            strTime = now.ToString("dd") + "/" + now.ToString("MM") + "/" + now.ToString("yyyy") + " " + now.ToString("HH") + ":" + now.ToString("mm") + ":" + now.ToString("ss") + "." + now.ToString("fff");
                            m_Bo.FillBoValue(DTMBO.VAR.TrendData, /*updatebo*/ false, strTime + ": OUT=" + value.ToString("0"));

                            // Show status mark
                            if (value == CDX_SWITCHED_OFF)
                            {
                                value = CPF1_UNMARKED;
                            }
                            else
                            {
                                value = CPF1_MARKED;
                            }
                            m_Bo.FillBoValue(DTMBO.VAR.MarkDetectValue, /*updatebo*/ false, value);
                            break;

                        // Device status not in operate status - may indicate an error ? 
                        case (UInt16)DEVICE_INDICES.CDX_DEVICE_STATE:
                            value = (int)(result);

                            m_Bo.FillBoValue(DTMBO.VAR.DeviceStatus, /*updatebo*/ false, value + 1);
                            break;

                        // Get number of errors - this is an indirect measure for sensor trigger errors on signal level
                        case (UInt16)DEVICE_INDICES.CDX_ERROR_COUNT:
                            m_Bo.FillBoValue(DTMBO.VAR.ErrorCount, /*updatebo*/ false, result);
                            break;

                        // Get content of events array (only last event is extracted); there are four categories of events
                        case (UInt16)DEVICE_INDICES.CDX_EVENTS:
                            // Expects at least four entries: instance, mode, category and code.
                            returnArray = (int[])result;

                            // Instance: Valid if different from "no error" event
                            m_Bo.FillBoValue(DTMBO.VAR.LastEventInstance, /*updatebo*/ false, returnArray[0] + 1);

                            // Mode: Valid if different from "no error" event
                            m_Bo.FillBoValue(DTMBO.VAR.LastEventMode, /*updatebo*/ false, returnArray[1] + 1);

                            // Category: valid in any case
                            m_Bo.FillBoValue(DTMBO.VAR.LastEventCategory, /*updatebo*/ false, returnArray[2] + 1);

                            // Event code: Valid in any case - error code in hex format
                            m_Bo.FillBoValue(DTMBO.VAR.LastEventCode, /*updatebo*/ false, "0x" + returnArray[3].ToString("X4"));
                            break;

                        // Get LoTeach switch status
                        case (UInt16)DEVICE_INDICES.CDX_SWITCH:
                            returnArray = (int[])result;

                            // Switch position 1 is shown as local control on (2), any other value
                            // as off (0).
                            if (returnArray[0] == CDX_SWITCH_1)
                            {
                                value = CPF1_LOC_SWITCH_ON;
                            }
                            else
                            {
                                value = CPF1_LOC_SWITCH_OFF;
                            }
                            m_Bo.FillBoValue(DTMBO.VAR.LocalControl, /*updatebo*/ false, value);

                            // The corresponding output status (1 or 2), to ease parameters:
                            // switch 1/2 + polarization to output state: High (1/2) or Low (1/2).	
                            m_Bo.FillBoValue(DTMBO.VAR.SwitchSetting, /*updatebo*/ false, returnArray[1] + 1);
                            break;

                        default:
                            // Fill all other parameters to BO via default function: no special value interpretation needed
                            m_Bo.FillParameterData(t); 
                            break;
                    }
                }
            }
            // Always cleared, even for unhandled or failed responses, so polling never stalls on
            // one reply.
            m_PendingTransaction = null;
        }

        #endregion
    }
}
