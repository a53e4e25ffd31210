using System;
using System.Text;
using System.Diagnostics;

using CyleNor;

namespace FSDatasetValidator
{
	/// <summary>
	/// Hilfsfunktionen
	/// </summary>
	internal class CToolFunctions
	{
		/// <summary>
		/// Wandelt einen String in ein Byte-Array (US-Codierung)
		/// </summary>
		/// <param name="data">der String</param>
		/// <returns>Byte-Array</returns>
		public static byte[] StringToByte(string data)
		{
			// Non-ASCII characters are encoded as '?' by the ASCII encoding, so the byte count
			// always equals the string length.
			return System.Text.Encoding.ASCII.GetBytes(data);
		}

		/// <summary>
		/// Ergibt den String aus einem Byte-Array
		/// </summary>
		/// <param name="data">das Byte-Array</param>
		/// <returns>der String</returns>
		public static string ByteToString(byte[] data)
		{
			string back = "";

			if (data != null)
			{
				back = System.Text.Encoding.ASCII.GetString(data);
				// Cuts at the first NUL, so a zero-padded buffer yields only the text before the
				// padding; null input gives an empty string.
				int pos = back.IndexOf("\0");
				if (pos>=0)
				{
					back = back.Substring(0, pos);
				}
			}
			return back;
		}

		/// <summary>
		/// Wandelt HexString in Integer
		/// </summary>
		/// <param name="data">der HexString</param>
		/// <returns>Wert, 0 bei Fehler</returns>
		internal static int HexStringToInt(string data)
		{
			int back = 0;
			//*** Konvert ***
			try
			{
				// Parses base 16; any format or overflow error is swallowed and reported as 0, so
				// 0 cannot be told apart from a failure.
				back = System.Convert.ToInt32(data, 16);
			}
			catch
			{
				back= 0;
			}
			return back;
		}

		/// <summary>
		/// Wandelt VarObject in Int
		/// </summary>
		/// <param name="data">der Wert</param>
		/// <returns>Wert, 0 bei Fehler</returns>
		internal static int ToInt(object data) {
			int back = 0;
			if (data is string)
			{
				// Strings must be plain digits only, so "-5", " 5" or "5.0" all give 0 rather than
				// throwing; non-string values go straight to Convert.
				if (System.Text.RegularExpressions.Regex.IsMatch((string)data, "^[0-9]+$"))
				{
					try
					{
						// Digit strings beyond Int32 range overflow here and fall back to 0.
						back = System.Convert.ToInt32(data);
					}
					catch
					{
						back = 0;
					}
				}
			} else {
				try
				{
					back = System.Convert.ToInt32(data);
				}
				catch
				{
					back = 0;
				}
			}
			return back;
		}

		/// <summary>
		/// Wandelt VarObject in Long
		/// </summary>
		/// <param name="data">der Wert</param>
		/// <returns>Wert, 0 bei Fehler</returns>
		internal static long ToLong(object data) {
			long back = 0;
			if (data is string)
			{
				// Same digits-only rule as ToInt, so negative strings yield 0.
				if (System.Text.RegularExpressions.Regex.IsMatch((string)data, "^[0-9]+$"))
				{
					try
					{
						back = System.Convert.ToInt64(data);
					}
					catch
					{
						back = 0L;
					}
				}
			} else {
				try
				{
					back = System.Convert.ToInt64(data);
				}
				catch
				{
					back = 0L;
				}
			}
			return back;
		}

		/// <summary>
		/// Wandelt VarObject in Float
		/// </summary>
		/// <param name="data">der Wert</param>
		/// <returns>Wert, 0 bei Fehler</returns>
		internal static float ToFloat(object data) {
			float back = 0;
			try
			{
				// Convert uses the current culture for strings, so a decimal separator mismatch
				// throws and yields 0.
				back = System.Convert.ToSingle(data);
			}
			catch
			{
				back = 0;
			}
			return back;
		}

		/// <summary>
		/// Wandelt VarObject in Double
		/// </summary>
		/// <param name="data">der Wert</param>
		/// <returns>Wert, 0 bei Fehler</returns>
		internal static double ToDouble(object data) {
			double back = 0d;
			try
			{
				back = System.Convert.ToDouble(data);
			}
			catch
			{
				back = 0;
			}
			return back;
		}

		/// <summary>
		/// Wandelt String in double
		/// </summary>
		/// <param name="data">der String</param>
		/// <returns>Wert mit zwei Nachkommastellen</returns>
		internal static double ToUltraDouble(string data)
		{
			double back = 0d;
			long cpart = 0;
			long dpart = 0;
			bool minus = false;

			// Throws on null before the try block; only non-null input is guarded.
			data = data.Trim();
			if (data != "")
			{
				try
				{
					if (data.Substring(0,1) == "-")
					{
						data = data.Substring(1);
						minus = true;
					}
					// Splits at the first '.'; the integer part must be plain digits because
					// ToLong rejects anything else.
					cpart = CToolFunctions.ToLong(CToolFunctions.NextString(ref data, "."));
					if (data != "")
					{
						// Keeps exactly two fraction digits, truncating the rest: "3.456" gives 3
						// + 45/100 = 3.45, and "3.5" is padded to "50" giving 3.50.
						if (data.Length > 1)
						{
							data = data.Substring(0,2);
						} else {
							data = data + "0";
						}
						dpart = CToolFunctions.ToLong(data);
					}
					back = (double)cpart + ((double)dpart / 100d);
					if (minus) {
						// The sign is applied after assembling, so "-2.25" gives -(2 + 25/100) =
						// -2.25.
						back = -back;
					}
				}
				catch
				{
					back = 0;
				}
			}
			return back;
		}

		/// <summary>
		/// Wandelt String in float
		/// </summary>
		/// <param name="data">der String</param>
		/// <returns>Wert mit zwei Nachkommastellen</returns>
		internal static float ToUltraFloat(string data)
		{
			float back = 0;
			int cpart = 0;
			int dpart = 0;
			bool minus = false;

			// Throws on null before the try block, as in ToUltraDouble.
			data = data.Trim();
			if (data != "")
			{
				try
				{
					if (data.Substring(0,1) == "-")
					{
						data = data.Substring(1);
						minus = true;
					}
					// Parsed as Int32, so integer parts beyond Int32 range become 0 here, unlike
					// the long-based double variant.
					cpart = CToolFunctions.ToInt(CToolFunctions.NextString(ref data, "."));
					if (data != "")
					{
						if (data.Length > 1)
						{
							data = data.Substring(0,2);
						} else {
							data = data + "0";
						}
						dpart = CToolFunctions.ToInt(data);
					}
					// dpart / 100F is float division, so "7.05" gives 7 + 0.05 in single
					// precision.
					back = cpart + (dpart / 100F);
					if (minus) {
						back = -back;
					}
				}
				catch
				{
					back = 0;
				}
			}
			return back;
		}

		/// <summary>
		/// Wandelt float in String
		/// </summary>
		/// <param name="data">der Wert</param>
		/// <returns>String mit bis zu zwei Nachkommastellen</returns>
		internal static string FloatToUltraString(float data)
		{
			string back = "";
			int cpart = 0;
			int dpart = 0;

			try
			{
				cpart = (int)data;
				// Truncates toward zero, so 1.999 gives dpart 99; the decimal keeps the float's
				// shown digits, so 0.29f gives 29. The sign goes on the whole part.
				dpart = Math.Abs((int)(((decimal)data - cpart) * 100));
				back = dpart.ToString("00").Trim();
				// Keeps two digits with a leading zero, so 1.05 becomes "1.05".
				if (back.Length > 1) {
					back = back.Substring(0,2);
				}
				// A zero fraction is omitted, so 4.0 prints as "4".
				if (CToolFunctions.ToInt(back) == 0)
				{
					back = "";
				}
				else
				{
					back = "." + back;
				}
				back = ((data < 0 && cpart == 0 && back != "") ? "-" : "") + cpart.ToString() + back;
			}
			catch
			{
				back = "";
			}
			return back;
		}

		/// <summary>
		/// Wandelt float in String
		/// </summary>
		/// <param name="data">der Wert</param>
		/// <returns>String mit einer Nachkommastelle</returns>
		internal static string FloatToUltraFailureAmpString(float data)
		{
			string back = "";
			int cpart = 0;
			int dpart = 0;

			try
			{
				cpart = (int)data;
				// Only the tenths digit of the hundredths count is kept, so 2.05 (dpart 05) prints
				// "2.0" and 2.35 prints "2.3"; the sign goes on the whole part.
				dpart = Math.Abs((int)(((decimal)data - cpart) * 100));
				back = dpart.ToString("00").Trim();
				back = back.Substring(0,1);
				back = "." + back;
				back = ((data < 0 && cpart == 0) ? "-" : "") + cpart.ToString() + back;
			}
			catch
			{
				back = "";
			}
			return back;
		}

		/// <summary>
		/// Nächsten String an Sign holen
		/// </summary>
		/// <param name="txt">Text der durchsucht wird</param>
		/// <param name="sign">Zeichen</param>
		/// <returns>String vor dem Zeichen</returns>
		internal static string NextString(ref string txt, string sign)
		{
			int pos;
			string back = "";

			// Cuts at the first occurrence only; without a match the whole text is returned and
			// txt becomes empty, so repeated calls always terminate.
			pos = txt.IndexOf(sign);
			if (pos >= 0) {
				back = txt.Substring(0, pos);
				txt = txt.Substring(pos + sign.Length);
			}
			else {
				back = txt;
				txt = "";
			}
			txt = txt.Trim();

			return back.Trim();
		}

		/// <summary>
		/// Fügt Labelparameter ein (mit scope)
		/// </summary>
		/// <param name="resource">Resource-Klasse</param>
		/// <param name="scope">Bereich</param>
		/// <param name="entryname">Name des Eintrags</param>
		/// <param name="defvalue">Defaultvalue falls dieser nicht gesetzt sein sollte</param>
		/// <param name="filldata">die Parameter Werte für die Variablen</param>
		/// <returns>das Label</returns>
		internal static string GetLabel(PacResource resource, string scope, string entryname, string defvalue, string filldata, bool doxmltagging)
		{
			string back = "";
			int cnt = 1;

			//Label aus Resource holen
			back = resource.GetResourceLabel(scope, entryname);
			// A missing or empty resource entry falls back to the caller's default text.
			if (back == null)
			{
				back = defvalue;
			}
			else
			{
				if (back == "")
				{
					back = defvalue;
				}
			}
			//Übergabeparameter ersetzen
			back = back.Replace("\\n", "\n");
			if (doxmltagging) {
				back = back.Replace("\"", "&quot;");
			}
			// Placeholders are numbered from %s1 in order of the '|'-separated values; an empty
			// filldata substitutes nothing.
			while (filldata != "") {
				back = back.Replace("%s" + cnt, CToolFunctions.NextString(ref filldata, "|"));
				cnt++;
			}

			return back;
		}

		/// <summary>
		/// Holt ein Label (ohne scope)
		/// </summary>
		/// <param name="resource">Resource-Klasse</param>
		/// <param name="entryname">Name des Eintrags</param>
		/// <param name="defvalue">Defaultvalue falls dieser nicht gesetzt sein sollte</param>
		/// <returns>das Label</returns>
		internal static string GetLabel(PacResource resource, string entryname, string defvalue, bool doxmltagging)
		{
			string back = "";

			//Label aus Resource holen
			back = resource.GetResourceLabel(entryname);
			if (back == null)
			{
				back = defvalue;
			}
			else
			{
				if (back == "")
				{
					back = defvalue;
				}
			}
			//Zeilenumbrüche ersetzen
			back = back.Replace("\\n", "\n");
			if (doxmltagging) {
				back = back.Replace("\"", "&quot;");
			}

			return back;
		}

		/// <summary>
		/// Holt ein Label
		/// </summary>
		/// <param name="resource">Resource-Klasse</param>
		/// <param name="menustr">Name des Eintrags</param>
		/// <returns>das Label</returns>
		internal static string GetLabel(PacResource resource, string menustr)
		{
			// An unknown entry shows as the entry name framed by '#', which makes untranslated
			// labels visible.
			return CToolFunctions.GetLabel(resource, menustr, "#" + menustr + "#", true);
		}

		/// <summary>
		/// Zeigt eine Nachricht mit den entsprechenden Übergabe-Variablen an
		/// </summary>
		/// <param name="dtm">DTM</param>
		/// <param name="entryname">Name des Eintrags</param>
		/// <param name="filldata">die Parameter Werte für die Variablen</param>
		internal static void ShowErrorMessage(CWBaseDTM dtm, string entryname, string filldata) {
			string errmess = "";
			int cnt = 1;

			// Looked up without scope and without quote escaping, unlike the scoped label used by
			// the rules.
			errmess = GetLabel(dtm.Resource, entryname, "#" + entryname + "#", false);
			while (filldata != "")
			{
				errmess = errmess.Replace("%s" + cnt, CToolFunctions.NextString(ref filldata, "|"));
				cnt++;
			}
			dtm.Events.OnErrorMessage(errmess);
		}

		/// <summary>
		/// Führt eine Datei über ShellExecute aus
		/// </summary>
		/// <param name="file">die Datei</param>
		/// <returns>TRUE, wenn gestartet</returns>
		internal static bool RunShellExecute(string file) {
			bool back = false;
			Process eproc = new Process();
			// ErrorDialog lets the shell show its own error if the file cannot be opened; any
			// start failure is reported only as false.
			eproc.StartInfo.ErrorDialog = true;  
			eproc.StartInfo.FileName = file;  
			eproc.StartInfo.UseShellExecute = true;  
			try
			{
				eproc.Start();  
				back = true;
			}
			catch
			{
			}
			eproc.Dispose();
			return back;
		}

	}

}
