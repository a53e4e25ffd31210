/*
 * Asynchronous job that carries an SDK manager and a module id. DestroyModuleJobExecuter, handed
 * in as the executor, destroys that module when it receives a job of this type.
 */
using SDKTYPELIBLib;
using ZenbeFen.JobManager;

namespace CWGuiControls.Jobs
{
	/// <summary>
	/// Zusammenfassung für CJobDestroyModule.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CJobDestroyModule : 
        ZenbeFen.JobManager.clsAsyncJob
    {
        /// <summary>
        /// Returns false for any other job type without touching it, so a dispatcher can offer one
        /// job to several executers; a matching job is run in place on the calling thread.
        /// </summary>
        public static bool DestroyModuleJobExecuter(
            ZenbeFen.JobManager.clsAsyncJob job,
            bool bSynchronous)
        {
            bool isMyJob = false;

            if (job is CJobDestroyModule)
            {
                isMyJob = true;
                CJobDestroyModule dsmJob = (CJobDestroyModule)job;

                dsmJob.SDKManager.DestroyModule(dsmJob.ModuleId);
            }

            return isMyJob;
        }

        private ISDKManager         _SDKManager = null;
        private string              _strModuleId = string.Empty;

        public CJobDestroyModule(   ISDKManager SDKManager,
                        string strModuleId,
                        ZenbeFen.JobManager.delAsyncJobExecute delExecutor)
            : base(0, "CJobDestroyModule", delExecutor)
        {
            this._SDKManager = SDKManager;
            this._strModuleId = strModuleId;
        }

        internal ISDKManager SDKManager
        {
            get { return this._SDKManager; }
        }

        internal string ModuleId
        {
            get { return this._strModuleId; }
        }
	}
}
