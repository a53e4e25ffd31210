/*
 * Lists four label kinds with fixed integer values: label, value, unit and enumerated value.
 */
namespace CWGuiControls.GenericControl
{
    /// <summary>
    /// Zusammenfassung für EnumBaseLabelType.
    /// </summary>
    public enum EnumBaseLabelType
    {
            Label       = 0,
            Value       = 1,
            Unit        = 2,
            ValueEnum   = 3
    }
}
