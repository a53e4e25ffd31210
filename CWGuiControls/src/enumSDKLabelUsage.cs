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
        TextAndTooltip = 2
    }
}
