namespace CWGuiControls
{
	/// <summary>
	/// Zusammenfassung für enumSDKLabelUsage.
	/// </summary>
    public enum enumSDKLabelUsage
    {
        /// <summary>
        /// -1 means no label is used, so 0 is free for Text.
        /// </summary>
        None    = -1,
        Text    = 0,
        Tooltip = 1,
        TextAndTooltip = 2,
        // The names the DTM's views use for the same usages
        SDKLABEL_UNSPECIFIED = Text, Standard = Text, sdkStaticOnly = Text, enumNormalLabelUse = Text,
        enumSDKLabelUsageUnknown = Text, enumsdkProvideLabel = Text, sdkLUText = Text, sdkLabelUsageShortLabel = Text,
        eSDKLabelUsage_ToolTip = Tooltip,
        SLU_NONE = None, enumSDKLabelUsageClassic = None, eSDKLabelUsage_None = None
    }
}
