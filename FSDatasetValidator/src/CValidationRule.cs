/*
 * Validation rules that check one numeric value against another dataset value looked up through
 * BOModule, and either accept it, correct it, or reject it. CValidationParameter runs its rules in
 * list order and stops at the first one whose Validate returns false. If that rule wrote a
 * corrected value into datavalue, the caller adopts it. The caller then passes the original value
 * to GetMessage as oldvalue. A referenced value can be overridden per call by an entry in addvars
 * keyed by the referenced object's Name, except in the Greater rule, which reads only the object's
 * Int.
 */
using CyleNor;
using System.Xml;
using System.Collections;
using System.Security.Principal;
using System.Runtime.InteropServices;


namespace FSDatasetValidator
{
	/// <summary>
	/// Baseklass for validation rules.
	/// </summary>
	[ComVisibleAttribute(false)]
	abstract internal class CValidationRule : DTMBaseClass
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CValidationRule(CyleNor.CWTracer tracer) : base(tracer)
		{
		}

		/// <summary>
		/// Validiert die Daten
		/// </summary>
		/// <param name="datavalue"></param>
		/// <returns>Validierung </returns>
		abstract internal bool Validate(ref object datavalue, Hashtable addvars);

		/// <summary>
		/// ID der Meldung
		/// </summary>
		abstract internal string MessageId { get; }

		/// <summary>
		/// Holt die Message
		/// </summary>
		abstract internal string GetMessage(CWBaseDTM dtm, string variablename, object oldvalue, object newvalue);
	}

	/// <summary>
	/// Validierungsregel mit Greater
	/// </summary>
	[ComVisibleAttribute(false)]
	internal class CValidationRuleGreater : CValidationRule
	{
		/// <summary>
		/// Message ID
		/// </summary>
		private string m_MessageId = "";

		/// <summary>
		/// Greater
		/// </summary>
		private CWGenericDataType  m_ValidationObject = null;
		/// <summary>
		/// Offset or DOUBLE chooses the lower bound. Disable names one checked value that always
		/// passes. DisableGreater names a referenced value at which the rule is switched off.
		/// </summary>
		private int m_Offset = 0;
		private bool m_DoubleFlag = false;
		private bool m_DisableValueFlag = false;
		private int m_DisableValue = 0;
		private bool m_DisableGreaterValueFlag = false;
		private int m_DisableGreaterValue = 0;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CValidationRuleGreater(CyleNor.CWTracer tracer, CWBaseDTM dtm, XmlElement baseelement) : base(tracer) {
			string val;
			string name;
			int varid = 0;

			// ToInt only accepts a string of digits, so an attribute such as "-5" or "1.5" is
			// stored as 0 while its flag is still set.
			if (baseelement.HasAttribute("Disable")) {
				m_DisableValue = CToolFunctions.ToInt(baseelement.GetAttribute("Disable"));
				m_DisableValueFlag = true;
			}
			if (baseelement.HasAttribute("DisableGreater")) {
				m_DisableGreaterValue = CToolFunctions.ToInt(baseelement.GetAttribute("DisableGreater"));
				m_DisableGreaterValueFlag = true;
			}
			if (baseelement.HasAttribute("Message")) {
				m_MessageId = baseelement.GetAttribute("Message");
			}
			if (baseelement.HasAttribute("Offset")) {
				val = baseelement.GetAttribute("Offset");
				// "DOUBLE" selects the doubled bound. Any other text is read as an integer offset,
				// and non-numeric text gives 0.
				if (val == "DOUBLE") {
					m_DoubleFlag = true;
				} else {
					m_Offset = CToolFunctions.ToInt(val);
				}
			}
			if (baseelement.HasAttribute("Name")) {
				name = baseelement.GetAttribute("Name");
				// The reference is kept only when the lookup returns an id above zero. Otherwise
				// m_ValidationObject stays null and Validate accepts every value.
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_ValidationObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
		}

		/// <summary>
		/// freigabe der Ressourcen
		/// </summary>
		override protected bool Dispose(bool disposing)
		{
			// Only the reference is dropped. Returning true lets DTMBaseClass.Dispose suppress
			// finalization.
			m_ValidationObject = null;
			return true;
		}

		/// <summary>
		/// Validiert die Daten
		/// </summary>
		/// <param name="datavalue"></param>
		/// <returns>Validierung #true = gut</returns>
		internal override bool Validate(ref object datavalue, Hashtable addvars)
		{
			bool valok = false;
			int datavaldata = 0;


			// Integer conversion, so a string such as "12.5" or "-4" is treated as 0 before any
			// comparison.
			datavaldata = CToolFunctions.ToInt(datavalue);

			if (this.m_DisableValueFlag) {
				if (datavaldata == this.m_DisableValue) {
					valok = true;
				}
			}

			if (!valok) {

				if (this.m_ValidationObject != null)
				{
					// Compared with the referenced object's current Int, with no addvars override
					// in this rule.
					if (m_DisableGreaterValueFlag && (this.m_DisableGreaterValue == m_ValidationObject.Int)) {
						valok = true;
					}

					if (!valok) {

						// Doubled bound is strict: with a reference of 10, a value of 20 fails and
						// datavalue becomes the boxed int 21, while 21 passes.
						if (this.m_DoubleFlag) {
							if (datavaldata > (this.m_ValidationObject.Int * 2))
							{
								valok = true;
							}
							else
							{
								datavalue = (m_ValidationObject.Int * 2) + 1;
							}
						} else {
							// With a reference of 10 and Offset 2, 12 passes, while 11 fails and
							// datavalue becomes 12, the smallest accepted value.
							if (datavaldata >= (this.m_ValidationObject.Int + this.m_Offset))
							{
								valok = true;
							}
							else
							{
								datavalue = m_ValidationObject.Int + this.m_Offset;
							}
						}
					}
				}
				else
				{
					valok = true;
				}
			}

			return valok;

		}

		/// <summary>
		/// Meldung ID
		/// </summary>
		internal override string MessageId
		{
			get {
				return m_MessageId;
			}
		}

		/// <summary>
		/// Meldung
		/// </summary>
		/// <returns></returns>
		internal override string GetMessage(CWBaseDTM dtm, string variablename, object oldvalue, object newvalue)
		{
			string erg = "";

			// No message without a message id and a resolved reference. In the GLOBAL label, %s1
			// is replaced by the rejected value, %s2 by this variable's label and %s3 by the
			// reference's label. The fill string is split on "|", so a value containing "|" shifts
			// the later placeholders.
			if ((m_MessageId != "") && (m_ValidationObject != null)) {
				erg = CToolFunctions.GetLabel(dtm.Resource, "GLOBAL", m_MessageId, m_MessageId, oldvalue.ToString() + "|" + CToolFunctions.GetLabel(dtm.Resource, variablename) + "|" + CToolFunctions.GetLabel(dtm.Resource, m_ValidationObject.Name), false);
			}
			return erg;
		}
	}
	/// <summary>
	/// Validierungsregel mit GreaterSwitch
	/// </summary>
	[ComVisibleAttribute(false)]
	internal class CValidationRuleGreaterSwitch : CValidationRule
	{
		/// <summary>
		/// Message ID
		/// </summary>
		private string m_MessageId = "";

		/// <summary>
		/// Greater
		/// </summary>
		private CWGenericDataType  m_ValidationObject = null;

		/// <summary>
		/// Summand zum Vergleichswert
		/// </summary>
		private CWGenericDataType  m_ValidationAddObject = null;

		/// <summary>
		/// Switch
		/// </summary>
		private CWGenericDataType  m_SwitchObject = null;
		/// <summary>
		/// The rule is applied only while the switch value equals this. It defaults to 0 when the
		/// attribute is absent.
		/// </summary>
		private int m_SwitchValue = 0;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CValidationRuleGreaterSwitch(CyleNor.CWTracer tracer, CWBaseDTM dtm, XmlElement baseelement) : base(tracer) {
			string name;
			int varid=0;

			if (baseelement.HasAttribute("SwitchValue")) {
				m_SwitchValue = CToolFunctions.ToInt(baseelement.GetAttribute("SwitchValue"));
			}
			if (baseelement.HasAttribute("Message")) {
				m_MessageId = baseelement.GetAttribute("Message");
			}
			if (baseelement.HasAttribute("SwitchName")) {
				name = baseelement.GetAttribute("SwitchName");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_SwitchObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
			if (baseelement.HasAttribute("ValidationName")) {
				name = baseelement.GetAttribute("ValidationName");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_ValidationObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
			if (baseelement.HasAttribute("ValidationNameAdd")) {
				name = baseelement.GetAttribute("ValidationNameAdd");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_ValidationAddObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
		}

		/// <summary>
		/// freigabe der Ressourcen
		/// </summary>
		override protected bool Dispose(bool disposing)
		{
			m_ValidationObject = null;
			m_ValidationAddObject = null;
			m_SwitchObject = null;
			return true;
		}

		/// <summary>
		/// Validiert die Daten
		/// </summary>
		/// <param name="datavalue"></param>
		/// <returns>Validierung #true = gut</returns>
		internal override bool Validate(ref object datavalue, Hashtable addvars)
		{
			bool erg = false;
			int switchval = 0;

			// A value in addvars takes precedence over the switch object's Int. Any other switch
			// value makes the rule pass. Without a switch object, the rule is always applied.
			if (m_SwitchObject != null) {
				if ((addvars != null) && (addvars.ContainsKey(m_SwitchObject.Name)))
				{
					switchval = CToolFunctions.ToInt(addvars[m_SwitchObject.Name]);
				}
				else
				{
					switchval = m_SwitchObject.Int;
				}
				if (switchval != m_SwitchValue) {
					erg = true;
				}
			}

			if (!erg) {
				// If no validation object was resolved, erg stays false here, so the rule reports
				// failure and leaves the value unchanged.
				if (m_ValidationObject != null)
				{
					float value = CToolFunctions.ToFloat(datavalue);
					float compval = 0;

					if ((addvars != null) && (addvars.ContainsKey(m_ValidationObject.Name)))
					{
						compval = CToolFunctions.ToFloat(addvars[m_ValidationObject.Name]);
					}
					else
					{
						compval = m_ValidationObject.Float;
					}

					//Wenn vorhanden Wert maximal in Form von vorhanden variable holen
					if (m_ValidationAddObject != null)
					{
						float addval = 0;

						if ((addvars != null) && (addvars.ContainsKey(m_ValidationAddObject.Name)))
						{
							addval = CToolFunctions.ToFloat(addvars[m_ValidationAddObject.Name]);
						}
						else
						{
							addval = m_ValidationAddObject.Float;
						}
						// With a reference of 5 and an added value of 2.5, the value must be at
						// least 7.5.
						compval = compval + addval;
					}
					// This rule never writes a corrected value, so a failure leaves datavalue as
					// it was for the caller.
					if (value >= compval)
					{
						erg = true;
					}
				}
			}
			return erg;

		}

		/// <summary>
		/// Meldung ID
		/// </summary>
		internal override string MessageId
		{
			get {
				return m_MessageId;
			}
		}

		/// <summary>
		/// Meldung
		/// </summary>
		/// <returns></returns>
		internal override string GetMessage(CWBaseDTM dtm, string variablename, object oldvalue, object newvalue)
		{
			string erg = "";

			if ((m_MessageId != "") && (m_ValidationObject != null)) {
				erg = CToolFunctions.GetLabel(dtm.Resource, "GLOBAL",  m_MessageId, m_MessageId , oldvalue.ToString() + "|" + CToolFunctions.GetLabel(dtm.Resource, variablename) + "|" + CToolFunctions.GetLabel(dtm.Resource, m_ValidationObject.Name), false);
			}
			return erg;
		}
	}
	/// <summary>
	/// Validierungsregel mit Lesser
	/// </summary>
	[ComVisibleAttribute(false)]
	internal class CValidationRuleLesser : CValidationRule
	{
		/// <summary>
		/// Message ID
		/// </summary>
		private string m_MessageId = "";

		/// <summary>
		/// Lesser
		/// </summary>
		private CWGenericDataType m_ValidationObject = null;
		/// <summary>
		/// The checks are done in float, but Disable and DisableLesser are parsed with ToInt, so
		/// they can only hold whole non-negative numbers.
		/// </summary>
		private int m_Offset = 0;
		private bool m_HalfFlag = false;
		private bool m_DisableValueFlag = false;
		private float m_DisableValue = 0;
		private bool m_DisableLesserValueFlag = false;
		private float m_DisableLesserValue = 0;	

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CValidationRuleLesser(CyleNor.CWTracer tracer, CWBaseDTM dtm, XmlElement baseelement) : base(tracer) {
			string val;
			string name;
			int varid=0;

			if (baseelement.HasAttribute("Disable")) {
				m_DisableValue = CToolFunctions.ToInt(baseelement.GetAttribute("Disable"));
				m_DisableValueFlag = true;
			}
			if (baseelement.HasAttribute("DisableLesser")) {
				m_DisableLesserValue = CToolFunctions.ToInt(baseelement.GetAttribute("DisableLesser"));
				m_DisableLesserValueFlag = true;
			}
			if (baseelement.HasAttribute("Message")) {
				m_MessageId = baseelement.GetAttribute("Message");
			}
			if (baseelement.HasAttribute("Offset")) {
				val = baseelement.GetAttribute("Offset");
				// "HALF" selects the halved bound. Any other text is an integer offset, with
				// non-numeric text giving 0.
				if (val == "HALF") {
					m_HalfFlag = true;
				} else {
					m_Offset = CToolFunctions.ToInt(val);
				}
			}
			if (baseelement.HasAttribute("Name")) {
				name = baseelement.GetAttribute("Name");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_ValidationObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
		}

		/// <summary>
		/// freigabe der Ressourcen
		/// </summary>
		override protected bool Dispose(bool disposing)
		{
			m_ValidationObject = null;
			return true;
		}

		/// <summary>
		/// Validiert die Daten
		/// </summary>
		/// <param name="datavalue"></param>
		/// <returns>Validierung #true = gut</returns>
		internal override bool Validate(ref object datavalue, Hashtable addvars)
		{
			bool valok = false;
			float datavaldata = 0;

			// Float conversion, so unlike Greater, a fractional value keeps its fraction.
			datavaldata = CToolFunctions.ToFloat(datavalue);

			if (this.m_DisableValueFlag) {
				if (datavaldata == this.m_DisableValue) {
					valok = true;
				}
			}

			if (!valok) {
				if (this.m_ValidationObject != null)
				{
					float val = 0;

					// A value in addvars for the reference's name replaces the stored Float for
					// this call only.
					if ((addvars != null) && (addvars.ContainsKey(m_ValidationObject.Name)))
					{
						val = CToolFunctions.ToFloat(addvars[m_ValidationObject.Name]);
					}
					else
					{
						val = m_ValidationObject.Float;
					}

					// Compared with the effective reference, after any addvars override.
					if (m_DisableLesserValueFlag && (m_DisableLesserValue == val)) {
						valok = true;
					}

					if (!valok) {

						// With a reference of 10, values up to 4.5 pass. A failing value is
						// replaced by the boxed float 4, which is half the reference minus one.
						if (this.m_HalfFlag) {
							if (datavaldata <= ((val - 1) / 2))
							{
								valok = true;
							}
							else
							{
								datavalue = (val / 2) - 1;
							}
						} else {
							// With a reference of 10 and Offset 2, the bound is 8. A value of 9
							// fails and is replaced by the boxed float 7, one below the bound.
							if (datavaldata <= (val - this.m_Offset))
							{
								valok = true;
							}
							else
							{
								datavalue = val - this.m_Offset - 1;
							}
						}
					}
				}
				else
				{
					valok = true;
				}
			}
			return valok;
		}

		/// <summary>
		/// Meldung ID
		/// </summary>
		internal override string MessageId
		{
			get {
				return m_MessageId;
			}
		}

		/// <summary>
		/// Meldung
		/// </summary>
		/// <returns></returns>
		internal override string GetMessage(CWBaseDTM dtm, string variablename, object oldvalue, object newvalue)
		{
			string erg = "";

			if ((m_MessageId != "") && (m_ValidationObject != null)) {
				erg = CToolFunctions.GetLabel(dtm.Resource, "GLOBAL", m_MessageId, m_MessageId, oldvalue.ToString() + "|" + CToolFunctions.GetLabel(dtm.Resource, variablename) + "|" + CToolFunctions.GetLabel(dtm.Resource, m_ValidationObject.Name), false);
			}
			return erg;
		}
	}
	/// <summary>
	/// Validierungsregel mit LesserSwitch
	/// </summary>
	[ComVisibleAttribute(false)]
	internal class CValidationRuleLesserSwitch : CValidationRule
	{
		/// <summary>
		/// Message ID
		/// </summary>
		private string m_MessageId = "";

		/// <summary>
		/// Lesser
		/// </summary>
		private CWGenericDataType  m_ValidationObject = null;

		/// <summary>
		/// Differenz zum Vergleichswert
		/// </summary>
		private CWGenericDataType  m_ValidationDiffObject = null;

		/// <summary>
		/// Switch
		/// </summary>
		private CWGenericDataType  m_SwitchObject = null;
		/// <summary>
		/// Same switch gate as GreaterSwitch: the rule applies only while the effective switch
		/// value equals this.
		/// </summary>
		private int m_SwitchValue = 0;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CValidationRuleLesserSwitch(CyleNor.CWTracer tracer, CWBaseDTM dtm, XmlElement baseelement) : base(tracer) {
			string name;
			int varid=0;

			if (baseelement.HasAttribute("SwitchValue")) {
				m_SwitchValue = CToolFunctions.ToInt(baseelement.GetAttribute("SwitchValue"));
			}
			if (baseelement.HasAttribute("Message")) {
				m_MessageId = baseelement.GetAttribute("Message");
			}
			if (baseelement.HasAttribute("SwitchName")) {
				name = baseelement.GetAttribute("SwitchName");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_SwitchObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
			if (baseelement.HasAttribute("ValidationName")) {
				name = baseelement.GetAttribute("ValidationName");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_ValidationObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
			if (baseelement.HasAttribute("ValidationNameDiff")) {
				name = baseelement.GetAttribute("ValidationNameDiff");
				varid = dtm.BOModule.GetIdByName(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, name);
				if (varid > 0)
				{
					m_ValidationDiffObject = dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.BOSPECIALVALIDATION, varid);
				}
			}
		}

		/// <summary>
		/// freigabe der Ressourcen
		/// </summary>
		override protected bool Dispose(bool disposing)
		{
			m_ValidationObject = null;
			m_ValidationDiffObject = null;
			m_SwitchObject = null;
			return true;
		}

		/// <summary>
		/// Validiert die Daten
		/// </summary>
		/// <param name="datavalue"></param>
		/// <returns>Validierung #true = gut</returns>
		internal override bool Validate(ref object datavalue, Hashtable addvars)
		{
			bool erg = false;
			int switchval = 0;

			// A missing switch object leaves erg false, so the comparison below is always run.
			if (m_SwitchObject != null) {
				if ((addvars != null) && (addvars.ContainsKey(m_SwitchObject.Name)))
				{
					switchval = CToolFunctions.ToInt(addvars[m_SwitchObject.Name]);
				}
				else
				{
					switchval = m_SwitchObject.Int;
				}
				if (switchval != m_SwitchValue) {
					erg = true;
				}
			}

			if (!erg) {

				if (this.m_ValidationObject != null)
				{
					float value = CToolFunctions.ToFloat(datavalue);
					float compval = 0;

					if ((addvars != null) && (addvars.ContainsKey(m_ValidationObject.Name)))
					{
						compval = CToolFunctions.ToFloat(addvars[m_ValidationObject.Name]);
					}
					else
					{
						compval = m_ValidationObject.Float;
					}

					//Wenn vorhanden Wert minimal in Form von vorhanden variable holen
					if (m_ValidationDiffObject != null)
					{
						float diffval = 0;

						if ((addvars != null) && (addvars.ContainsKey(m_ValidationDiffObject.Name)))
						{
							diffval = CToolFunctions.ToFloat(addvars[m_ValidationDiffObject.Name]);
						}
						else
						{
							diffval = m_ValidationDiffObject.Float;
						}
						// With a reference of 20 and a difference of 4.5, the value must be at
						// most 15.5.
						compval = compval - diffval;
					}

					// No correction is written. A missing validation object leaves erg false, so
					// the rule fails.
					if (value <= compval)
					{
						erg = true;
					}
				}
			}
			return erg;
		}

		/// <summary>
		/// Meldung ID
		/// </summary>
		internal override string MessageId
		{
			get {
				return m_MessageId;
			}
		}

		/// <summary>
		/// Meldung
		/// </summary>
		/// <returns></returns>
		internal override string GetMessage(CWBaseDTM dtm, string variablename, object oldvalue, object newvalue)
		{
			string erg = "";

			// Only the main reference is named in the message; the difference object does not
			// appear.
			if ((m_MessageId != "") && (m_ValidationObject != null)) {
				erg = CToolFunctions.GetLabel(dtm.Resource, "GLOBAL", m_MessageId, m_MessageId, oldvalue.ToString() + "|" + CToolFunctions.GetLabel(dtm.Resource, variablename) + "|" + CToolFunctions.GetLabel(dtm.Resource, m_ValidationObject.Name), false);
			}
			return erg;
		}
	}
}
