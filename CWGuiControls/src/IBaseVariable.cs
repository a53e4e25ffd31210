/*
 * Common contract for controls bound to a variable: name and access type, automatic or explicit
 * writing, discarding unsaved edits, reading the value and sending a validation request.
 */
using SDKTYPELIBLib;

namespace CWGuiControls
{
    /// <summary>
    /// Zusammenfassung für IBaseVariable.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBaseVariable
    {
        string VariableName { set; get; }

        enumSDKAccessType AccessType { set; get; }

        bool ShowStatus { set; get; }

        enumSDKLabelUsage LabelUsage { set; get; }

        bool AutoWrite { set; get; }

        bool WriteValue();

        bool UseValidity { set; get; }

        bool DiscardUnsavedChanges();

        bool GetValue(ref object value);

        bool SetValue(object value);

        bool ValidateVariable();
    }
}
