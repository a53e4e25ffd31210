/*
 * Writes a value to a named variable for a display and access type, reporting success.
 */
using SDKTYPELIBLib;

namespace CWGuiControls
{
	/// <summary>
	/// Zusammenfassung für IBaseVariableWriter.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBaseVariableWriter
	{
        bool WriteVariable(enumSDKAccessType accesstype,string displayname,string variablename,object newvalue);
	}
}
