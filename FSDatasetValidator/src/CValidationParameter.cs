using System.Xml;
using System.Runtime.InteropServices;
using System.Collections;
using System.Security.Principal;
using CyleNor;

namespace FSDatasetValidator
{
	/// <summary>
	/// Validierungswerte für einen Parameter
	/// </summary>
	[ComVisibleAttribute(false)]
	internal class CValidationParameter : DTMBaseClass
	{
		/// <summary>
		/// Der Name der Variable
		/// </summary>
		private string m_Name = "";

		/// <summary>
		/// Validierungsregelliste
		/// </summary>
		private ArrayList m_RuleList = new ArrayList();

		/// <summary>
		/// DTM
		/// </summary>
		private CWBaseDTM m_Dtm = null;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CValidationParameter(CyleNor.CWTracer tracer, CWBaseDTM dtm, string name, XmlElement baseelement) : base(tracer)
		{
			m_Dtm = dtm;
			m_Name = name;

			// Child elements with other names are ignored; the rule order in the file is the order
			// rules are checked.
			foreach (XmlElement xmle in baseelement.SelectNodes("*")) {
				switch (xmle.Name) {
					case "RANGE":
						m_RuleList.Add(new CValidationRuleRange(tracer, xmle));
						break;
					case "LESSER":
						m_RuleList.Add(new CValidationRuleLesser(tracer, dtm, xmle));
						break;
					case "GREATERSWITCH":
						m_RuleList.Add(new CValidationRuleGreaterSwitch(tracer, dtm, xmle));
						break;
					case "LESSERSWITCH":
						m_RuleList.Add(new CValidationRuleLesserSwitch(tracer, dtm, xmle));
						break;
					case "GREATER":
						m_RuleList.Add(new CValidationRuleGreater(tracer, dtm, xmle));
						break;
				}
			}
		}

		/// <summary>
		/// freigabe der Ressourcen
		/// </summary>
		override protected bool Dispose(bool disposing)
		{
			m_Dtm = null;
			return true;
		}

		/// <summary>
		/// Validiert die Daten
		/// </summary>
		/// <param name="datavalue"></param>
		/// <param name="verbose"></param>
		/// <returns>Validierung erfolgreich durchgeführt?</returns>
		internal bool Validate(ref object datavalue, bool verbose, ref bool valuechanged, Hashtable addvars)
		{
			bool erg = true;
			CValidationRule cv;
			// Each rule works on one shared buffer, so a correction by a rule is seen by the ones
			// after it.
			object datavalbuffer = datavalue;
			object rejectedvalue = datavalue;

			valuechanged = false;
			for (int i=0; i<m_RuleList.Count;i++)
			{
				cv = (CValidationRule)m_RuleList[i];
				if (!cv.Validate(ref datavalbuffer, addvars))
				{
					erg = false;
					// Compares references, so a rule that assigns a new boxed object counts as a
					// change even when the number is equal.
					if (datavalbuffer != datavalue) {
						datavalue = datavalbuffer;
						valuechanged = true;
					}
					if (verbose) {
						if (cv.MessageId != "") {
							// The message names the rejected value, not the correction.
							string message = cv.GetMessage(m_Dtm, m_Name, rejectedvalue, datavalue);
							m_Dtm.Events.OnErrorMessage(message);
						}
					}
					// Stops at the first failing rule, so at most one message is raised per
					// validation.
					break;
				}
			}
			return erg;
		}

		/// <summary>
		/// Der Name der Variable
		/// </summary>
		internal string Name
		{
			get {
				return m_Name;
			}
		}
	}
}
