using System;
using System.Runtime.InteropServices;

namespace FSDatasetValidator
{

	/// <summary>
	/// Basisklasse für alle DTM's
	/// </summary>
	[ComVisibleAttribute(false)]
	abstract public class DTMBaseClass : IDisposable
	{
		/// <summary>
		/// Disposed-Flag
		/// </summary>
		private bool m_Disposed = false;

		/// <summary>
		/// Tracer
		/// </summary>
		private CyleNor.CWTracer m_Tracer;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DTMBaseClass(CyleNor.CWTracer tracer)
		{
			m_Tracer = tracer;
		}
	
		/// <summary>
		/// Destruktor
		/// </summary>
		~DTMBaseClass()
		{
			Dispose(false);
		}

		/// <summary>
		/// Freigabe der Ressourcen
		/// </summary>
		public void Dispose()
		{
			if (!m_Disposed)
			{
				// Finalization is suppressed only when the derived Dispose reports success, so a
				// failed cleanup can still run from the finalizer.
				if (Dispose(true))
				{
					GC.SuppressFinalize(this);
				}
				// Set even when cleanup failed, so a second Dispose call never retries.
				m_Disposed = true;
			}
		}

		/// <summary>
		/// Freigegeben?
		/// </summary>
		internal bool IsDisposed
		{
			get {
				return m_Disposed;
			}
		}

		/// <summary>
		/// Tracer
		/// </summary>
		protected CyleNor.CWTracer Tracer
		{
			get {
				return m_Tracer;
			}
		}

		/// <summary>
		/// Dispose-Methode
		/// </summary>
		abstract protected bool Dispose(bool disposing);

	}

}
