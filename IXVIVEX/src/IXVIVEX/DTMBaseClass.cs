/*
 * Base for disposable DTM helpers that share a tracer and a disposed flag. Dispose() runs the
 * subclass's Dispose(true) at most once and marks the object disposed whatever that call returns.
 * Finalization is suppressed only when the call reports success; otherwise the finalizer later
 * calls Dispose(false).
 */
namespace IXVIVEX
{
    using System;
    using System.Runtime.InteropServices;
    using CyleNor;

    [ComVisibleAttribute(false)]
    internal abstract class DTMBaseClass : IDisposable
    {
        #region Life cycle

        public DTMBaseClass(CWTracer tracer)
        {
            m_Tracer = tracer;
        }


        // Destructor
        ~DTMBaseClass()
        {
            // The finalizer path does not set the disposed flag.
            Dispose(false);
        }


        // IDisposable.Dispose
        public void Dispose()
        {
            if (!m_Disposed)
            {
                if (Dispose(true))
                {
                    GC.SuppressFinalize(this);
                }

                m_Disposed = true;
            }
        }


        // Very comparable to the COM Release call. This method releases resources.
        protected abstract bool Dispose(bool disposing);

        #endregion


        #region public members

        internal bool IsDisposed
        {
            get { return m_Disposed; }
        }

        #endregion


        #region protected members

        protected CWTracer Tracer
        {
            get { return m_Tracer; }
        }

        #endregion


        #region member vartables

        bool m_Disposed = false;

        CWTracer m_Tracer;

        #endregion
    }
}
