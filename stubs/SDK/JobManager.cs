// Stand-in for the outside job manager (ZenbeFen.JobManager): queued jobs run one after the
// other, later and outside the caller's stack, on the thread that created the manager; each job
// is offered to the executors known to the manager until one takes it.
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace ZenbeFen.JobManager
{
    /// <summary>Runs the job; false when the job is not one this executor handles.</summary>
    public delegate bool delAsyncJobExecute(clsAsyncJob job, bool bSynchronous);

    public class clsAsyncJob
    {
        private int m_Priority;
        private string m_Name;
        internal delAsyncJobExecute Executor;

        public clsAsyncJob(int priority, string jobName, delAsyncJobExecute executor)
        {
            m_Priority = priority;
            m_Name = jobName;
            Executor = executor;
        }
    }

    public class clsInvokeManager
    {
        private ArrayList m_Executors = new ArrayList();
        private Queue m_Jobs = new Queue();
        private SynchronizationContext m_Context;
        private bool m_Synchronous;
        private int m_MaxJobs;

        internal clsInvokeManager(bool synchronous, int maxJobs)
        {
            m_Synchronous = synchronous;
            m_MaxJobs = maxJobs;
            m_Context = new WindowsFormsSynchronizationContext();
        }

        /// <summary>Queues the job; false when the queue is full.</summary>
        public bool QueueJob(clsAsyncJob job)
        {
            if (m_MaxJobs >= 0 && m_Jobs.Count >= m_MaxJobs)
            {
                return false;
            }
            if (job.Executor != null && !m_Executors.Contains(job.Executor))
            {
                m_Executors.Add(job.Executor);
            }
            lock (m_Jobs)
            {
                m_Jobs.Enqueue(job);
            }
            if (m_Synchronous)
            {
                RunNext(null);
            }
            else
            {
                m_Context.Post(new SendOrPostCallback(RunNext), null);
            }
            return true;
        }

        private void RunNext(object state)
        {
            clsAsyncJob job;
            lock (m_Jobs)
            {
                job = (clsAsyncJob)m_Jobs.Dequeue();
            }
            foreach (delAsyncJobExecute executor in m_Executors.ToArray())
            {
                if (executor(job, m_Synchronous))
                {
                    break;
                }
            }
        }
    }

    public class clsJobManager : clsInvokeManager
    {
        private Type m_OwnerType;
        private string m_OwnerAssembly;

        /// <param name="synchronous">run each job inside QueueJob</param>
        /// <param name="maxJobs">most jobs waiting at once; -1: no limit</param>
        public clsJobManager(bool synchronous, int maxJobs, Type ownerType, string ownerAssembly)
            : base(synchronous, maxJobs)
        {
            m_OwnerType = ownerType;
            m_OwnerAssembly = ownerAssembly;
        }
    }
}
