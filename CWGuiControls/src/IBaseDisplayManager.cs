/*
 * Display-level services a control reaches through its container: the active display name, access
 * type, job manager, bulk write, validation and discard operations, and lookups of other
 * variables' current values.
 */
using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace CWGuiControls
{
	/// <summary>
	/// Zusammenfassung für IBaseDisplayManager.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBaseDisplayManager
	{
      bool ShowDisplay(string displayname);

      string ActiveDisplay { get; }

      bool WriteValues();

      bool ValidateValues(string errorvariable);

      enumSDKAccessType AccessType { set; get; }

      string DefaultDisplay { set; get; }

      ZenbeFen.JobManager.clsJobManager JobManager { get; }

      bool CloseUI();

      bool StartMethod(string method);

      bool DiscardUnsavedChanges();

      /// <summary>
      /// BaseTextBox skips a variable when this returns false.
      /// </summary>
      bool GetCurrentValue(string variablename, ref object value);
	}
}
