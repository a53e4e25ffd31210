/*
 * Runs a DTM's device transactions on one background worker thread and reports their outcomes on
 * the UI thread. Callers put jobs into a NORMAL or a LOW queue under a shared lock. The worker
 * takes from NORMAL whenever it holds a job and otherwise from LOW. It sends each transaction
 * through the XML converter and the current channel, then posts every response, and a job's final
 * done action, through the synchronization context created in the constructor. SetChannel, upload,
 * download and DisconnectRequest all build jobs this way, and their done actions drive the DTM's
 * state changes.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CWBaseDefinitions;

namespace CyleNor
{
    /// <summary>
    /// Device communication of a DTM. Transactions, single ones and whole queues, run one after
    /// the other on a worker thread over the channel the frame set; NORMAL requests go before
    /// LOW ones. Every response, failures included, and the end of an upload or download block
    /// are handed to the callback on the UI thread that created the communication.
    /// </summary>
    public class CWBaseDeviceComm
    {
        /// <summary>
        /// A unit of work for the worker: its transactions run in array order, and the worker takes
        /// no other job until all of them are done.
        /// </summary>
        private class Job
        {
            public BaseTransactionInfo[] Transactions;
            /// <summary>
            /// May be null; the worker then posts no per-transaction responses.
            /// </summary>
            public ITransactionCallback Callback;
            /// <summary>Posted to the UI thread after the last response, with the overall result.</summary>
            public System.Action<bool> Done;
        }

        private CWCommConfiguration m_Configuration = new CWCommConfiguration();
        private bool m_TraceTransactions;
        private CWTracer m_Tracer = null;
        private CWBaseDTM m_DTMModule = null;
        private CWBaseBusinessObject m_BOModule = null;
        private XMLConverter m_Converter = null;
        /// <summary>
        /// Written on caller threads and read by the worker in Run, so a DisconnectRequest takes
        /// effect for every transaction that starts after it.
        /// </summary>
        private volatile CWChannel m_Channel = null;
        private string m_CommunicationReference = "";

        /// <summary>
        /// Guards both queues and m_Stop; the worker waits on this object while there is nothing to
        /// do.
        /// </summary>
        private object m_Lock = new object();
        private Queue<Job> m_NormalJobs = new Queue<Job>();
        private Queue<Job> m_LowJobs = new Queue<Job>();
        private Thread m_Worker = null;
        private bool m_Stop = false;
        private SynchronizationContext m_UiContext;

        /// <param name="traceTransactions">traces every request and response</param>
        public CWBaseDeviceComm(bool traceTransactions)
        {
            m_TraceTransactions = traceTransactions;
            // Creating the context here ties it to the thread that runs the constructor, so
            // construct the communication on the UI thread whose callbacks it is to serve.
            m_UiContext = new WindowsFormsSynchronizationContext();
        }

        protected CWCommConfiguration Configuration
        {
            get { return m_Configuration; }
        }

        protected CWTracer Tracer
        {
            get { return m_Tracer; }
        }

        protected CWBaseDTM DTMModule
        {
            get { return m_DTMModule; }
        }

        public CWBaseBusinessObject BOModule
        {
            get { return m_BOModule; }
        }

        /// <summary>Reference of the frame's channel, set with the communication.</summary>
        public string CommunicationReference
        {
            get { return m_CommunicationReference; }
        }

        protected XMLConverter SetXMLConverter
        {
            set { m_Converter = value; }
        }

        public bool TransactionRequest(BaseTransactionInfo t, ITransactionCallback cb)
        {
            return TransactionRequest(t, cb, TRANSACTION_PRIORITY.NORMAL);
        }

        /// <summary>Queues one transaction; false while there is no channel.</summary>
        public bool TransactionRequest(BaseTransactionInfo t, ITransactionCallback cb, TRANSACTION_PRIORITY p)
        {
            // The channel is checked only now: if a disconnect happens before the job runs, the
            // transaction still runs and ends with TransmissionFailed.
            if (m_Channel == null)
            {
                return false;
            }
            Job job = new Job();
            job.Transactions = new BaseTransactionInfo[] { t };
            job.Callback = cb;
            Enqueue(job, p);
            return true;
        }

        /// <summary>
        /// Drops the device connection. Transactions still queued end as failures; then the
        /// DTM goes to DISCONNECTED and, with the channel released, to ALL_COMM_CLOSED.
        /// </summary>
        public void DisconnectRequest()
        {
            if (m_Channel == null)
            {
                return;
            }
            // Clearing the channel first makes every later TransactionRequest return false and
            // makes transactions already queued fail in Run.
            m_Channel = null;
            Job job = new Job();
            job.Transactions = new BaseTransactionInfo[0];
            // The job carries no transactions, so its only effect is this pair of state changes,
            // made on the UI thread once the worker reaches the job.
            job.Done = delegate(bool ok)
            {
                m_DTMModule.ChangeState(FDT_STATE.DISCONNECTED);
                m_DTMModule.ChangeState(FDT_STATE.ALL_COMM_CLOSED);
            };
            // LOW priority places the state change after every NORMAL job, including NORMAL jobs
            // queued after this call but before the worker reaches it.
            Enqueue(job, TRANSACTION_PRIORITY.LOW);
        }

        protected virtual void OnInitialized()
        {
        }

        protected virtual void OnRelease()
        {
        }

        /// <summary>
        /// An override fills the queue and the callback; a queue left null runs as an empty block,
        /// which still finishes with success.
        /// </summary>
        protected virtual void GetUploadTransactions(ref TransactionQueue TUpload, ref ITransactionCallback TCallback)
        {
        }

        protected virtual void GetDownloadTransactions(ref TransactionQueue TDownload, ref ITransactionCallback TCallback)
        {
        }

        /// <summary>
        /// Returning true makes SetChannel run the filled queue before CONNECTED; the default false
        /// connects at once.
        /// </summary>
        protected virtual bool GetValidationTransactions(ref TransactionQueue TValidation, ref ITransactionCallback TCallback)
        {
            return false;
        }

        internal void Link(CWTracer tracer, CWBaseDTM dtm, CWBaseBusinessObject bo)
        {
            m_Tracer = tracer;
            m_DTMModule = dtm;
            m_BOModule = bo;
        }

        internal void Initialize()
        {
            m_Worker = new Thread(new ThreadStart(Work));
            // A background thread does not keep the process alive if Release is never called.
            m_Worker.IsBackground = true;
            m_Worker.Name = "DTM communication";
            m_Worker.Start();
            // The worker is started before the hook, so a transaction the hook queues is processed
            // straight away.
            OnInitialized();
        }

        internal void Release()
        {
            OnRelease();
            lock (m_Lock)
            {
                // The worker ends at its next check, after finishing any job it is running; jobs
                // still queued are dropped, and their callbacks and done actions are never posted.
                m_Stop = true;
                Monitor.Pulse(m_Lock);
            }
        }

        /// <summary>
        /// Takes the frame's channel (state COMMUNICATION) and, with DirectConnect, connects:
        /// the validation queue runs and, unless it dropped the connection, the DTM is CONNECTED.
        /// </summary>
        internal void SetChannel(CWChannel channel, string communicationReference)
        {
            m_CommunicationReference = communicationReference;
            m_Channel = channel;
            // COMMUNICATION is set on the calling thread; CONNECTED follows later on the UI thread
            // when validation runs.
            m_DTMModule.ChangeState(FDT_STATE.COMMUNICATION);
            if (!m_Configuration.DirectConnect)
            {
                return;
            }
            TransactionQueue queue = null;
            ITransactionCallback cb = null;
            System.Action<bool> connected = delegate(bool ok)
            {
                // The result is ignored and only the channel identity counts: if DisconnectRequest
                // or another SetChannel replaced the channel while validation ran, the DTM is not
                // marked CONNECTED.
                if (m_Channel == channel)
                {
                    m_DTMModule.ChangeState(FDT_STATE.CONNECTED);
                }
            };
            if (GetValidationTransactions(ref queue, ref cb))
            {
                RunBlock(queue, cb, connected);
            }
            else
            {
                // Without validation transactions this runs synchronously, so the DTM passes
                // through COMMUNICATION to CONNECTED within this call.
                connected(true);
            }
        }

        internal void Upload()
        {
            // Upload and download blocks are always reported with the ONLINE transaction type.
            RunBlock(TRANSACTION_TYPE.ONLINE, true);
        }

        internal void Download()
        {
            RunBlock(TRANSACTION_TYPE.ONLINE, false);
        }

        private void RunBlock(TRANSACTION_TYPE type, bool upload)
        {
            TransactionQueue queue = null;
            ITransactionCallback cb = null;
            if (upload)
            {
                GetUploadTransactions(ref queue, ref cb);
            }
            else
            {
                GetDownloadTransactions(ref queue, ref cb);
            }
            if (queue == null)
            {
                queue = new TransactionQueue();
            }
            // Runs on the UI thread once the whole block has finished; ok is true only if every
            // transaction succeeded, and it is true for an empty queue.
            RunBlock(queue, cb, delegate(bool ok)
            {
                if (cb != null)
                {
                    cb.OnTransactionBlockStateChange(new TransactionBlock(type), ok ? TBLOCK_STATE.STATE_EXECUTION_DONE : TBLOCK_STATE.STATE_FAILED);
                }
                m_DTMModule.OnBlockFinished(upload, ok);
            });
        }

        private void RunBlock(TransactionQueue queue, ITransactionCallback cb, System.Action<bool> done)
        {
            Job job = new Job();
            job.Transactions = queue.ToArray();
            job.Callback = cb;
            job.Done = done;
            Enqueue(job, TRANSACTION_PRIORITY.NORMAL);
        }

        private void Enqueue(Job job, TRANSACTION_PRIORITY p)
        {
            lock (m_Lock)
            {
                (p == TRANSACTION_PRIORITY.LOW ? m_LowJobs : m_NormalJobs).Enqueue(job);
                // One worker waits on the lock, so a single Pulse is enough to wake it.
                Monitor.Pulse(m_Lock);
            }
        }

        private void Work()
        {
            while (true)
            {
                Job job;
                lock (m_Lock)
                {
                    // The loop re-checks the condition after each wake-up, so a Pulse that arrives
                    // when there is no work puts the worker back to waiting.
                    while (!m_Stop && m_NormalJobs.Count == 0 && m_LowJobs.Count == 0)
                    {
                        Monitor.Wait(m_Lock);
                    }
                    if (m_Stop)
                    {
                        return;
                    }
                    // Jobs of the same priority run in the order they were queued.
                    job = (m_NormalJobs.Count > 0) ? m_NormalJobs.Dequeue() : m_LowJobs.Dequeue();
                }
                bool ok = true;
                foreach (BaseTransactionInfo t in job.Transactions)
                {
                    // A failure does not stop the job: with three transactions of which the second
                    // fails, all three are sent, three responses are posted, and done gets false.
                    ok &= Run(t);
                    if (job.Callback != null)
                    {
                        ITransactionCallback cb = job.Callback;
                        OnUiThread(delegate { cb.OnTransactionResponse(t); });
                    }
                }
                if (job.Done != null)
                {
                    System.Action<bool> done = job.Done;
                    // ok is copied into the posted delegate here, after the last transaction has
                    // run.
                    OnUiThread(delegate { done(ok); });
                }
            }
        }

        /// <summary>
        /// Runs the action on the UI thread; an exception it throws goes to the application's
        /// thread-exception handler, as one in a message handler does.
        /// </summary>
        private void OnUiThread(System.Action action)
        {
            m_UiContext.Post(delegate(object o)
            {
                try
                {
                    action();
                }
                catch (System.Exception ex)
                {
                    // Posting returns at once, so an exception from a callback cannot reach the
                    // worker thread; it is handed to the application instead.
                    Application.OnThreadException(ex);
                }
            }, null);
        }

        /// <summary>Sends one transaction; on any failure its CommError is TransmissionFailed.</summary>
        private bool Run(BaseTransactionInfo t)
        {
            // The channel is read once, so a concurrent disconnect cannot null it between the
            // check and the send; the transaction also records which channel it was sent on.
            CWChannel channel = m_Channel;
            t.Channel = channel;
            bool ok = false;
            if (channel != null && m_Converter != null)
            {
                try
                {
                    string request = m_Converter.ToXml(t);
                    string response = channel.TransactionRequest(request);
                    if (m_TraceTransactions)
                    {
                        System.Diagnostics.Trace.WriteLine(request + " -> " + response);
                    }
                    ok = m_Converter.FromXml(response, t);
                }
                catch (System.Exception ex)
                {
                    m_Tracer.Exception(TRACE_MODULE.COMMUNICATION, ex);
                }
            }
            // Covers every way the send can fail: no channel, no converter, an exception from
            // conversion or sending, or FromXml returning false.
            if (!ok)
            {
                t.CommError = COMMUNICATION_ERROR.TransmissionFailed;
            }
            return ok;
        }
    }
}
