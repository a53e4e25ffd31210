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
		UseItemVariable = 3,
		// The names the DTM's views use; their lists come from the label data alone
		eSDKShowEnumItems_None = None,
		eSDKShowEnumItems_OnlyItems = AllItems, enumSDKShowEnumItemsValue = AllItems,
		SDKCOMBOBOX_SHOWPARAMETERNAME = AllItems, enumSDKShowEnumItemsDescription = AllItems,
		Variable = UseItemVariable
	}
}
