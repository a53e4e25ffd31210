/*
 * Holds shared constants; CCOLOR_TOBEWRITTEN is the fore color BaseTextBox shows while its value
 * awaits writing.
 */
using System.Drawing;


namespace CWGuiControls
{
	/// <summary>
	/// Summary description for CAppDefines.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class CConsts
    {

        public CConsts()
        {
        }

        public static readonly Color CCOLOR_TOBEWRITTEN = Color.Blue;
    }
}
