using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Principal;
using CyleNor;

namespace FSDatasetValidator
{
	/// <summary>
	/// Liste enthält alle Validierungswerte für die Parameter
	/// </summary>
	[ComVisibleAttribute(false)]
	public class CValidationParameterList : DTMBaseClass
	{
		/// <summary>
		/// Dateiname in dem die Rangedefinitionen stehen
		/// </summary>
		private const string CDEVICELISTFILE = "DEVICELIST.XML";

		/// <summary>
		/// our list for lookups dor validations
		/// </summary>
		private Hashtable m_RangeList = null;

		/// <summary>
		/// Id der gerade validierten Variable
		/// </summary>
		private int m_ValidateVarId = -1;

		/// <summary>
		/// Konstruktor, wenn Datei vorhanden Liste der Range-Objekte laden
		/// </summary>
		public CValidationParameterList(CyleNor.CWTracer tracer, CWBaseDTM dtm, string rangefile) : base(tracer)
		{
			LoadRangeList(rangefile, dtm);
		}

		/// <summary>
		/// freigabe der Ressourcen
		/// </summary>
		override protected bool Dispose(bool disposing)
		{
			bool erg = false;

			if (disposing)
			{
				//man diposed die Liste
				try {
					m_RangeList.Clear();
					erg = true;
				}
				catch { }
			}
			else
			{
				erg = true;
			}
			if (erg) {
				m_RangeList = null;
			}
			return erg;
		}

		/// <summary>
		/// Prüft die Variable
		/// </summary>
		/// <param name="varid">WandlerValidierung für die Variable</param>
		/// <param name="datavalue">der zu prüfende Wert</param>
		/// <param name="verbose">TRUE bei Meldung</param>
		/// <returns>Wert</returns>
		public Object ValidateValue(int varid, object datavalue, bool verbose, Hashtable addvars)
		{
			bool valuechanged = false;

			ValidateValue(varid, ref datavalue, ref valuechanged, verbose, addvars);
			return datavalue;
		}

		/// <summary>
		/// Prüft die Variable
		/// </summary>
		/// <param name="varid">WandlerValidierung für die Variable</param>
		/// <param name="datavalue">der zu prüfende Wert</param>
		/// <param name="verbose">TRUE bei Meldung</param>
		/// <returns>TRUE, wenn noch verwendbar</returns>
		public bool ValidateValue(int varid, ref object datavalue, ref bool datavaluechanged, bool verbose, Hashtable addvars)
		{
			CValidationParameter cvp;
			bool erg = true;

			// Guards against re-entry for the same variable, for example when an error message
			// handler triggers validation of it again; such a nested call just returns true.
			if (m_ValidateVarId != varid)
			{
				m_ValidateVarId = varid;
				if (m_RangeList.Contains(varid))
				{
					cvp = (CValidationParameter)m_RangeList[varid];
					erg = cvp.Validate(ref datavalue, verbose, ref datavaluechanged, addvars);
				}
				// Reset only after Validate returns; an exception there leaves the id set and
				// blocks later checks of that variable.
				m_ValidateVarId = -1;
			}
			return erg;
		}

		/// <summary>
		/// Lädt die Liste der Transformatorgrößen
		/// </summary>
		/// <param name="rangefile"></param>
		/// <param name="dtm"></param>
		private void LoadRangeList(string rangefile, CWBaseDTM dtm) {
			m_RangeList = new Hashtable();
			if (File.Exists(rangefile))
			{
				XmlDocument xd = new XmlDocument();
				XmlElement xmle_variables = null;
				string variablename = "";
				int varid = 0;

				try {
					xd.Load(rangefile);
				}
				catch(Exception e)
				{
					xd = null;
					// A file that fails to load is traced and leaves the list empty, so every
					// value then passes.
					this.Tracer.Exception((TRACE_MODULE)CWBaseDefinitions.TRACE_MODULE.BO, e);
				}
				if (xd != null)
				{
					xmle_variables = (XmlElement)xd.DocumentElement.SelectSingleNode("//VARIABLES");
					if (xmle_variables != null)
					{
						foreach (XmlElement xmle in xmle_variables.SelectNodes("*"))
						{
							if (xmle.Name == "VARIABLE" && xmle.HasAttribute("Name"))
							{
								variablename = xmle.GetAttribute("Name");
								if (variablename != "")
								{
									// Names that do not resolve to a positive id are skipped
									// silently.
									varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, variablename);
									if (varid > 0)
									{
										// For duplicate VARIABLE entries only the first is kept.
										if (!m_RangeList.Contains(varid))
										{
											m_RangeList.Add(varid, new CValidationParameter(this.Tracer, dtm, variablename, xmle));
										}
									}
								}
							}
						}
					}
				}
			}
		}

	}

}
