/*
 * Validates a numeric value against a set of allowed ranges read from a RANGE XML element, and
 * passes if any range contains it. The constructor parses each RANGEENTRY into parallel min and
 * max lists and tracks the overall bounds. Validate checks the value and, on failure, replaces it
 * with one of those bounds. GetMessage builds the failure text from the Message attribute.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using CyleNor;

namespace FSDatasetValidator
{
	/// <summary>
    /// Checks the values based on one or more ranges.
	/// The XML Elements must look like:
	/// &lt;RANGE Message="ValueOutsideRange"&gt;
	/// &lt;RANGEENTRY Min="0.0" Max="180.0"/&gt;
	/// &lt;RANGEENTRY Min="355.0" Max="360.0"/&gt;
	/// &lt;/RANGE&gt;
	/// </summary>
	[ComVisible(false)]
    internal class CValidationRuleRange : CValidationRule
    {
        /// <summary>
        /// Parallel lists: the entries at one index in both lists form one inclusive range, kept in
        /// XML order.
        /// </summary>
        private System.Collections.ArrayList m_MinList = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_MaxList = new System.Collections.ArrayList();
        /// <summary>
        /// Start beyond any normal limit so the first RANGEENTRY always replaces them; with no
        /// entries they stay 1e7 and -1e7.
        /// </summary>
        private double m_MinValue = 1e7; 
        private double m_MaxValue = -1e7; 
        private string m_MessageId = "";

        public CValidationRuleRange(CWTracer tracer, XmlElement baseelement) : base(tracer)
        {
			double vmin = 0.0;
			double vmax = 0.0;

			if (baseelement.HasAttribute("Message"))
			{
				m_MessageId = baseelement.GetAttribute("Message");
			}
            foreach (XmlElement rangeelement in baseelement.SelectNodes("*"))
            {
                if (rangeelement.Name == "RANGEENTRY")
				{
					// Per-entry defaults: a missing Min becomes 1e7, which the check below lowers
					// to Max, so an entry with only Max is the single point Max and one with
					// neither is 0 to 0.
					vmin = 1e7;
					vmax = 0.0;

					if (rangeelement.HasAttribute("Min"))
					{
						vmin = CToolFunctions.ToUltraDouble(rangeelement.GetAttribute("Min"));
					}
					if (rangeelement.HasAttribute("Max"))
					{
						vmax = CToolFunctions.ToUltraDouble(rangeelement.GetAttribute("Max"));
					}

					if (vmin > vmax)
					{
						vmin = vmax;
					}

					if (m_MinValue > vmin)
					{
						m_MinValue = vmin;
					}
					if (m_MaxValue < vmax)
					{
						m_MaxValue = vmax;
					}
					m_MinList.Add(vmin);
					m_MaxList.Add(vmax);
				}
            }
        }

        protected override bool Dispose(bool disposing)
        {
            if (disposing)
            {
                m_MinList.Clear();
                m_MaxList.Clear();
            }
            m_MinList = null;
            m_MaxList = null;
            return true;
        }

        internal override bool  Validate(ref object datavalue, Hashtable addvars)
        {
            bool result = false;

            double checkvalue = CToolFunctions.ToDouble(datavalue);

			// Any value that converts to zero is written back as the integer 0.
			if (checkvalue == 0)
			{
				datavalue = 0;
			}

			double vmin;
			double vmax;
			for (int index = 0; index < m_MaxList.Count; index ++)
			{
				vmin = (double) m_MinList[index];
				vmax = (double) m_MaxList[index];
				if ((checkvalue >= vmin) && (checkvalue <= vmax))
				{
					result = true;
					break;
				}
			}	// END for loop

			// On failure the value is clamped to the overall bounds, not to the nearest range:
			// with ranges 0-180 and 355-360, 400 becomes 360 but 200 becomes 0.
			if (!result)
			{
				if (checkvalue > m_MaxValue)
				{
					datavalue = m_MaxValue;
				} 
				else
				{
					datavalue = m_MinValue;
				}
			}

            return result;
        }

        internal override string MessageId
        {
            get
            {
                return m_MessageId;
            }
        }

        internal override string GetMessage(CWBaseDTM dtm, string variablename, object oldvalue, object newvalue)
        {
            string result = "";
            // Without a Message attribute no text is produced. Otherwise the GLOBAL label lookup
            // gets the old value and the variable's label joined by a pipe, with the id itself as
            // fallback.
            if (m_MessageId != "")
            {
                result = CToolFunctions.GetLabel(dtm.Resource, "GLOBAL", m_MessageId, m_MessageId, oldvalue.ToString() + "|" + CToolFunctions.GetLabel(dtm.Resource,variablename), false);
            }
            return result;
        }
    }

}
