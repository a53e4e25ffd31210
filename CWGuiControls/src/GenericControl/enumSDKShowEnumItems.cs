namespace CWGuiControls.GenericControl
{
    /// <summary>
    /// Zusammenfassung für enumSDKShowEnumItems.
    /// </summary>
    public enum enumSDKShowEnumItems
	{
		/// <summary>
		/// Explicit values keep the numbering stable when stored as integers.
		/// </summary>
		None = 0,
		ValidItems = 1,
		AllItems = 2,
		UseItemVariable = 3
	}
}
