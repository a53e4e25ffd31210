/*
 * Shared static helpers with no state: ASCII byte/string conversion, number parsing that returns 0
 * instead of throwing, a fixed two-decimal text format, filling '|'-separated values into numbered
 * %s placeholders of resource labels, finding a tooltip host up the control tree, and opening a
 * file through the shell.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CyleNor;
using System.Text;
using System.Diagnostics;
using CWGuiControls;
namespace DTMCommon
{
	internal class CToolFunctions
	{
		public static byte[] StringToByte(string data)
		{
			return Encoding.ASCII.GetBytes(data);
		}


		public static string ByteToString(byte[] data)
		{
			string ret = "";

			if (null != data)
			{
				ret = Encoding.ASCII.GetString(data);
				// The result is cut at the first NUL, so a zero-padded buffer {0x41,0x42,0,0}
				// gives "AB"; null input gives "".
				int pos = ret.IndexOf("\x00");
				if (pos >=0)
					ret = ret.Substring(0, pos);
			}
			return ret;
		}

		internal static int HexStringToInt(string data)
		{

			int ret = 0;


			try
			{
				// Invalid text gives 0, which cannot be told apart from "0"; "ff" gives 255.
				ret =  System.Convert.ToInt32(data, 16);
			}
			catch
			{
				ret = 0;
			}
			return ret;

		}

		internal static int ToInt(object data)
		{
			int ret = 0;

			if (data is string)
			{
				// A string must be plain digits, so "-5" or " 5" fails the pattern and gives 0
				// without parsing; digit strings beyond int range throw and also give 0.
				if (Regex.IsMatch((string)data, "^[0-9]+$"))
				{
					try
					{
						ret = System.Convert.ToInt32(data);
					}
					catch
					{
						ret = 0;
					}
				}
			}
			else
			{
				try
				{
					ret = System.Convert.ToInt32(data);
				}
				catch
				{
					ret = 0;
				}
			}
			return ret;
		}

		internal static float ToFloat(object data)
		{
			float ret = 0.00F;
			try
			{
				ret = System.Convert.ToSingle(data);
			}
			catch
			{
				ret = 0.00F;
			}
			return ret;
		}

		internal static float ToUltraFloat(string data)
		{
			float ret = 0.00F;
			int f = 0;
			int afterComma = 0;
			try
			{
				// The text is split at the first '.' and at most two fraction digits are kept, one
				// digit being padded: "3.5" becomes 3 + 50/100, "3.456" gives 3.45, and "3" gives
				// 3.
				f = ToInt(NextString(ref data, "."));
				if (data != "")
				{
					if ( data.Length > 1)
					{
						data = data.Substring(0, 2);
					}
					else
					{
						data = data + "0"; 
					}
					afterComma = ToInt(data);
				}
				ret = f + (((float)afterComma)/100);

			}
			catch
			{
				ret = 0.00F;
			}
			return ret;
		}

		/// <summary>
		/// The fraction is truncated to two digits and omitted when it is zero. For example, 3.05
		/// gives "3.05" and 3.0 gives "3".
		/// </summary>
		internal static string FloatToUltraString(float data)
		{
			string ret = "";
			int f = 0;
			int afterComma = 0;
			try
			{
				f = (int)data;
				// The fraction is truncated toward zero and Abs makes it positive, so -2.75 gives
				// f = -2 and 75, printed as "-2.75".
				afterComma = Math.Abs((int)(((decimal)data-f)*100));
				ret = afterComma.ToString("00").Trim();

				if (ret.Length > 1)
				{
					ret = ret.Substring(0,2);
				}

				if (ToInt(ret) == 0)
				{
					ret = "";
				}
				else
				{
					ret = "." + ret;
				}

				// For values between -1 and 0, f is 0 and would carry no sign, so the sign is
				// added back here: -0.5 gives "-0.50".
				ret = ((data < 0 && f == 0 && ret != "") ? "-" : "") + f.ToString()+ ret;


			}
			catch
			{
				ret = "";
			}
			return ret;
		}

		internal static string FloatToUltraFailureAmpString(float data)
		{
			string ret = "";
			int f = 0;
			int afterComma = 0;
			try
			{
				f = (int)data;
				afterComma = Math.Abs((int)(((decimal)data-f)*100));
				ret = afterComma.ToString("00").Trim();
				// One truncated fraction digit is kept and is always shown, so 2.37 gives "2.3"
				// and 2.0 gives "2.0".
				ret = ret.Substring(0,1);

				ret = "." + ret;
				ret = ((data < 0 && f == 0) ? "-" : "") + f.ToString()+ ret;


			}
			catch
			{
				ret = "";
			}
			return ret;
		}

		internal static string NextString(ref string txt, string sign)
		{
			int pos;
			string ret = "";
			// The head before the first sign is removed from txt together with the separator. With
			// no sign, the whole text is returned and txt becomes "", which ends the fill loops
			// below. For example, "a | b|c" returns "a" and leaves "b|c".
			pos = txt.IndexOf(sign);
			if (pos >=0)
			{
				ret = txt.Substring(0, pos);
				txt = txt.Substring(pos + sign.Length);
			}
			else
			{
				ret = txt;
				txt = "";
			}
			
			txt = txt.Trim();
			return ret.Trim();
		}
		//if doxmltagging == true
		//
		// '"'--> &quot;
		//
		internal static string GetLabel(PacResource resource, string scope, string entryname, string defvalue, string filldata, bool doxmltagging)
		{
			string tmplabel = "";
			int labelcount = 1;

			tmplabel = resource.GetResourceLabel(scope, entryname);
			if (tmplabel == null)
			{
				tmplabel = defvalue;
			}
			else if (tmplabel == "")
			{
				tmplabel = defvalue;
			}

			// Resource text carries a literal backslash-n, which is turned into a real newline.
			tmplabel = tmplabel.Replace("\\n", "\n");
			if (doxmltagging)
			{
				tmplabel = tmplabel.Replace("\"", "&quot;");
			}

			// filldata "x|y" puts x into %s1 and y into %s2; numbering starts at 1.
			while (filldata != "")
			{
				tmplabel = tmplabel.Replace("%s" + labelcount.ToString(), NextString(ref filldata, "|"));
				labelcount++;
			}

			return tmplabel;
		}



		//if doxmltagging == true
		//
		// '"'--> &quot;
		//
		internal static string GetLabel(PacResource resource, string entryname, string defvalue, bool doxmltagging)
		{
			string tmplabel = "";
			tmplabel = resource.GetResourceLabel(entryname);
			if (tmplabel == null)
			{
				tmplabel = defvalue;
			}
			else if (tmplabel == "")
			{
				tmplabel = defvalue;
			}

			tmplabel = tmplabel.Replace("\\n", "\n");
			if (doxmltagging)
			{
				tmplabel = tmplabel.Replace("\"", "&quot;");
			}

			return tmplabel;
		}

		internal static string GetLabel(PacResource resource, string menustr)
		{
			// A missing entry shows as "#name#", with quotes escaped for XML.
			return GetLabel(resource, menustr, "#" + menustr + "#", true);
		}


		internal static void ShowErrorMessage(CWBaseDTM dtm, string entryname, string filldata)
		{
			int labelcount = 1;
			// Fills placeholders the same way as the scoped GetLabel, but without XML escaping,
			// then passes the text to the DTM's error-message event.
			string label = GetLabel(dtm.Resource, entryname, "#" + entryname + "#", false);
			while (filldata != "")
			{
				label = label.Replace("%s" + labelcount.ToString(),  CToolFunctions.NextString(ref filldata, "|"));
				labelcount++;
			}
			
			dtm.Events.OnErrorMessage(label);
		}

		internal static CWGuiControls.IBaseTooltip GetToolTipInterface(Control parent)
		{
			CWGuiControls.IBaseTooltip tooltipHelper = null;
			Control current = parent;
			// The walk starts with parent itself and follows Parent links, returning the nearest
			// control that implements IBaseTooltip, or null.
			while (current != null)
			{
				if (current is CWGuiControls.IBaseTooltip)
				{
					tooltipHelper = current as CWGuiControls.IBaseTooltip;
					break;
				}
				current = current.Parent;
			}
			return tooltipHelper;
		}

		internal static bool RunShellExecute(string file)
		{
			bool ret = false;
			Process process = new Process();
				
			process.StartInfo.ErrorDialog = true;
			process.StartInfo.FileName = file;
			process.StartInfo.UseShellExecute = true;
			// Mono opens a document on Unix only through the desktop's opener program.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				process.StartInfo.Arguments = "\"" + file + "\"";
				process.StartInfo.FileName = "xdg-open";
			}
			// A start failure is swallowed and reported only as false; disposing the Process
			// afterwards does not stop a program that did start.
			try
			{
				process.Start();
				ret = true;
			}
			catch
			{
			
			}
			process.Dispose();
			return ret;
		}
	}
}
