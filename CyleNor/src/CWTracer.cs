using System;
using System.Diagnostics;

namespace CyleNor
{
    /// <summary>
    /// Diagnostic log of the DTM framework. Entries go to System.Diagnostics.Trace; no method
    /// throws, so a trace call never disturbs the traced code.
    /// </summary>
    public class CWTracer
    {
        private string m_Name;

        public CWTracer(string name)
        {
            m_Name = name;
        }

        /// <summary>Logs the entry into the calling method.</summary>
        public void TraceIn()
        {
            Write("> " + CallerName());
        }

        /// <summary>Logs the exit from the calling method.</summary>
        public void TraceOut()
        {
            Write("< " + CallerName());
        }

        public void Exception(TRACE_MODULE module, System.Exception ex)
        {
            Write("! " + module.ToString() + ": " + ex.ToString());
        }

        private static string CallerName()
        {
            try
            {
                System.Reflection.MethodBase m = new StackFrame(2, false).GetMethod();
                return m.DeclaringType.Name + "." + m.Name;
            }
            catch
            {
                return "?";
            }
        }

        private void Write(string text)
        {
            try
            {
                Trace.WriteLine(m_Name + " " + text);
            }
            catch
            {
            }
        }
    }
}
