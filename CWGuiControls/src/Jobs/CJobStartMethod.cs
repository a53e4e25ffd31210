/*
 * Packages the request to run a menu object on an element as a job for the job manager, and also
 * acts as the status object for that run. The SDK manager, menu and element are stored at
 * construction and read back by the static executer, which hands them to the SDK's asynchronous
 * menu execution with the job itself as the ISDKAsyncStatus. Worker data, result, owner data,
 * error text and status are then read and written through the explicit interface members, which
 * keep them in private fields.
 */
using SDKTYPELIBLib;
using ZenbeFen.JobManager;

namespace CWGuiControls.Jobs
{
	/// <summary>
	/// Parallel Methodenstart ueber Jobmanager
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CJobStartMethod : ZenbeFen.JobManager.clsAsyncJob, ISDKAsyncStatus
    {
        /// <summary>
        /// Job manager callback: returns false for jobs of other types so the manager can try the
        /// next executor.
        /// </summary>
        public static bool StartMethodJobExecuter(
            ZenbeFen.JobManager.clsAsyncJob job,
            bool bSynchronous)
        {
            // Stays false for any job that is not a CJobStartMethod, and also for null, because
            // `is` yields false on null.
            bool isMyJob = false;

            if (job is CJobStartMethod)
            {
                isMyJob = true;
                CJobStartMethod smJob = (CJobStartMethod)job;

                // Runs the menu object asynchronously and reports its progress through this job's
                // ISDKAsyncStatus members.
                smJob.SDKManager.DDProcessing.ExecuteMenuObject(smJob.Menu, smJob.Element, null, smJob);
            }

            // The result only tells whether this executer took the job. It does not wait for the
            // run to finish or for the status to leave RUNNING.
            return isMyJob;
        }

        private ISDKManager         m_SDKManager = null;
        private ISDKDDObjectID      m_Menu = null;
        private ISDKDDObjectID      m_Element = null;

        // For the ISDKAsyncStatus interface
        private object                      m_WorkerData = null;
        private object                      m_Result = null;
        private object                      m_OwnerData = null;
        /// <summary>
        /// Starts as an empty string rather than null, so a reader gets "" until an error text is
        /// set.
        /// </summary>
        private string                      m_ErrorInformation = "";
        /// <summary>
        /// Starts as RUNNING and is updated by the SDK through the interface setters below.
        /// </summary>
        private enumSDKAsyncStatus          m_Status = enumSDKAsyncStatus.SDKASYNCSTATUS_RUNNING;

        /// <summary>
        /// The base class receives 0, a fixed job name and the executor delegate. The three SDK
        /// references are only stored here.
        /// </summary>
        public CJobStartMethod(   ISDKManager SDKManager,
                        ISDKDDObjectID menu,
                        ISDKDDObjectID element,
                        ZenbeFen.JobManager.delAsyncJobExecute delExecutor)
            : base(0, "CJobStartMethod", delExecutor)
        {
            this.m_SDKManager = SDKManager;
            this.m_Menu = menu;
            this.m_Element = element;
        }

        internal ISDKManager SDKManager
        {
            get { return this.m_SDKManager; }
        }

        internal ISDKDDObjectID Menu
        {
            get { return this.m_Menu; }
        }
        
        internal ISDKDDObjectID Element
        {
            get { return this.m_Element; }
        }

        #region ISDKAsyncStatus Members

        /// <summary>
        /// These are explicit implementations, so they can be reached only through an
        /// ISDKAsyncStatus reference and not through the class itself.
        /// </summary>
        object ISDKAsyncStatus.WorkerData
        {
            get { return this.m_WorkerData; }
            set { this.m_WorkerData = value; }
        }

        object ISDKAsyncStatus.Result
        {
            get { return this.m_Result; }
            set	{ this.m_Result = value; }
        }

        object ISDKAsyncStatus.OwnerData
        {
            get { return this.m_OwnerData; }
            set	{ this.m_OwnerData = value; }
        }

        string ISDKAsyncStatus.ErrorInformation
        {
            get { return this.m_ErrorInformation; }
            set { this.m_ErrorInformation = value; }
        }

        enumSDKAsyncStatus ISDKAsyncStatus.Status
        {
            get	{ return this.m_Status; }
            set	{ this.m_Status = value; }
        }
        #endregion
    }
}
