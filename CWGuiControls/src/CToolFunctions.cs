/*
 * Static helpers shared by the controls. They convert between ASCII bytes and strings, parse
 * numbers with 0 as the result instead of an exception, and format dotted numbers with two or one
 * decimal digits. NextString splits tokens for the "KEY:name=value" messages handled in
 * BaseTextBox. The remaining helpers look up tooltip and display-manager containers along the
 * parent chain and filter a control's text with an audible beep.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SDKTYPELIBLib;


namespace CWGuiControls
{
	/// <summary>
	/// Zusaemngefasste Methoden, die überall gebraucht werden
	/// </summary>
    class CToolFunctions
	{
        /// <summary>
        /// Win32 Beep takes a frequency in hertz and a duration in milliseconds, and returns only
        /// after the tone ends.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool Beep(uint frequency, uint duration);

        ///////////////////////////////////////////////////////////////////////
        // Methoden
		public static byte[] StringToByte(string data)
        {
            // Characters outside ASCII become '?' in the result.
            return System.Text.Encoding.ASCII.GetBytes(data);
        }

        public static string ByteToString(byte[] data)
        {
            string strString = "";

            if (data != null)
            {
                strString = System.Text.Encoding.ASCII.GetString(data);
                // Cuts at the first NUL so zero-padded buffers yield only their text, e.g. the
                // bytes of "AB\0\0" give "AB"; null input gives "".
                int iPosEOS = strString.IndexOf("\0");
                if (iPosEOS >= 0)
                {
                    strString = strString.Substring(0,iPosEOS);
                }
            }
            return strString;
        }

        internal static Int32 ToInt(object data)
        {
            Int32 value;
            // Any conversion failure (bad format, overflow, unsupported type) gives 0, so callers
            // cannot tell 0 from invalid input; null converts to 0 without an exception.
            try
            {
                value = Convert.ToInt32(data);
            }
            catch
            {
                value = 0;
            }
            return (value);
        }

        internal static float ToFloat(object data)
        {
            float value;
            // Same fallback as ToInt: any failure gives 0.
            try
            {
                value = Convert.ToSingle(data);
            }
            catch
            {
                value = 0;
            }
            return (value);
        }

        internal static float ToUltraFloat(string data)
        {
            float value;
            int intValue = 0;
            int intAmpValue = 0;

            try
            {
                // Splits at the first '.', leaving the fraction digits in data; e.g. "3.456" gives
                // 3 and leaves "456".
                intValue = ToInt(CToolFunctions.NextString(ref data, "."));
                if (data != "")
                {
                    // Only two fraction digits count, and a single digit is scaled to hundredths:
                    // "456" becomes 45 and "5" becomes 50, so "3.5" yields 3.5.
                    if (data.Length > 1)
                    {
                        data = data.Substring(0, 2);
                    }
                    else
                    {
                        data = data + "0";
                    }
                    intAmpValue = ToInt(data);
                }
                // Trace "3.456": 3 + 45/100 = 3.45; "7" has no fraction and yields 7.
                value = intValue + (intAmpValue / 100f);
            }
            catch
            {
                value = 0;
            }
            return (value);
        }

        /// <summary>
        /// Example: 3.45 gives "3.45", 3.05 gives "3.05", -0.5 gives "-0.50" and 3.0 gives "3".
        /// The fraction is truncated to hundredths.
        /// </summary>
        internal static string FloatToUltraString(float data)
        {
            string value;
            int intValue = 0;
            int intAmpValue = 0;

            try
            {
                intValue = (int)data;
                // Converting to decimal first keeps only the float's significant digits, so 3.45f
                // gives 45 hundredths rather than 44 from its binary value 3.4499998; the int cast
                // truncates and Abs drops the sign.
                intAmpValue = Math.Abs((int)(((decimal)data - intValue) * 100));

                value = intAmpValue.ToString("00").Trim();
                if (value.Length > 1)
                {
                    value = value.Substring(0, 2);
                }
                if (ToInt(value) == 0)
                {
                    value = "";
                }
                else
                {
                    value = "." + value;
                }

                // intValue already carries the sign when it is nonzero, so "-" is added only for
                // values between -1 and 0 that have a fraction.
                value = ((data < 0 && intValue == 0 && value != "") ? "-" : "") + intValue.ToString() + value;
            }
            catch
            {
                value = "";
            }
            return (value);
        }

        /// <summary>
        /// Like FloatToUltraString, but always shows exactly one truncated decimal digit: 3.45
        /// gives "3.4", 3.0 gives "3.0" and -0.5 gives "-0.5".
        /// </summary>
        internal static string FloatToUltraFailureAmpString(float data)
        {
            string value;
            int intValue = 0;
            int intAmpValue = 0;

            try
            {
                intValue = (int)data;
                intAmpValue = Math.Abs((int)(((decimal)data - intValue) * 100));

                value = intAmpValue.ToString("00").Trim();
                value = value.Substring(0, 1);

                value = "." + value;
                // The sign is added for any negative value with a zero integer part, since a digit
                // is always shown here.
                value = ((data < 0 && intValue == 0) ? "-" : "") + intValue.ToString() + value;
            }
            catch
            {
                value = "";
            }
            return (value);
        }

        /// <summary>
        /// Returns the trimmed text before the first occurrence of sign and leaves the trimmed rest
        /// in txt; without sign the whole text is returned and txt becomes "". Example:
        /// "UPDATE:Speed=12" with ":" returns "UPDATE" and leaves "Speed=12".
        /// </summary>
        internal static string NextString(ref string txt, string sign)
        {
            int signpos;
            string retString = "";

            signpos = txt.IndexOf(sign);
            if (signpos >= 0)
            {
                retString = txt.Substring(0, signpos);
                txt = txt.Substring(signpos + (sign.Length));
            }
            else
            {
                retString = txt;
                txt = "";
            }
            txt = txt.Trim();
            return retString.Trim();
        }

        /////////////////////////////////////////////////////////////////////////
        // Interfaces
        //

        internal static IBaseTooltip GetToolTipInterface(Control parent)
        {
            IBaseTooltip ret = null;

            // Starts with the given control itself, then climbs Parent links; returns null when no
            // ancestor implements IBaseTooltip.
            while (parent != null)
            {
                if (parent is IBaseTooltip)
                {
                    ret = parent as IBaseTooltip;
                    break;
                }
                parent = parent.Parent;
            }
            return ret;
        }

        internal static enumSDKAccessType GetContainerAccessType(System.Windows.Forms.Control parent)
        {
            // Application access is the result when no IBaseDisplayManager is found up the parent
            // chain.
            enumSDKAccessType        eAccess = enumSDKAccessType.SDKACCESSTYPE_APPL;

            while (parent != null)
            {
                if (parent is IBaseDisplayManager)
                {
                    eAccess = ((IBaseDisplayManager)parent).AccessType;
                    break;
                }
                parent = parent.Parent;
            }
            return eAccess;
        }

        internal static void DoBeep()
        {
            // 1000 Hz for 300 ms.
            CToolFunctions.Beep(1000,300);
        }

        internal static bool ValidateControlText(Control ctrl, string validtext)
        {
            bool bRet = true;
            string text = ctrl.Text;
            string val = "";
            // Keeps characters found in validtext and beeps once per rejected one; e.g. "12a3"
            // with digits allowed beeps once and leaves "123".
            for (int i = 0;i < text.Length;i++)
            {
                if (validtext.IndexOf(text.Substring(i,1)) < 0)
                {
                    CToolFunctions.DoBeep();
                    bRet = false;
                }
                else
                {
                    val = val + text.Substring(i,1);
                }
            }
            // Text is reassigned only when something was dropped, and that assignment raises
            // TextChanged on the control again.
            if (!bRet)
            {
                ctrl.Text = val;
            }
            return (bRet);
        }
    }
}
