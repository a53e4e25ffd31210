namespace CWGuiControls.GenericControl
{
    /// <summary>
    /// Zusammenfassung für EnumBaseLabelType.
    /// </summary>
    public enum EnumBaseLabelType
    {
            /// <summary>
            /// Values are fixed explicitly, so they can be stored or compared as integers.
            /// </summary>
            Label       = 0,
            Value       = 1,
            Unit        = 2,
            ValueEnum   = 3,
            // The names the DTM's views use for the same types
            Text = Label, eText = Label, Normal = Label, enumBaseLabelTypeText = Label, Standard = Label,
            TextLabel = Label, enumInfoPari_C = Label, enumInfoPari_Label = Label,
            enumBaseLabelTypeValue = Value, enumInfoPari_Value = Value, OP_BGDC = Value,
            Combobox = ValueEnum, enumBaseLabelTypeDescription = ValueEnum
    }
}
