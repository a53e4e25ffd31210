namespace ZenbeFen.SDKModule.LabelModule
{
    /// <summary>
    /// Per-parameter localized texts for one language, as returned by
    /// IParamDataProvider.GetParameterData. Label, tooltip and enumeration entries each carry their
    /// own conditional flag, and GetEnumItem takes a key such as one of the values from
    /// GetEnumItemIndices rather than a position in that list. GetIdentifier and GetHelpTopic give
    /// the parameter's identifier and help topic, while the text queries receive a DD string with
    /// each request.
    /// </summary>
    public interface IParamData
    {
        /// <summary>
        /// Determines whether [is label conditional].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is label conditional]; otherwise, <c>false</c>.
        /// </returns>
        bool IsLabelConditional();

        /// <summary>
        /// Determines whether [is tool tip conditional].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is tool tip conditional]; otherwise, <c>false</c>.
        /// </returns>
        bool IsToolTipConditional();

        /// <summary>
        /// Determines whether [is enumeration conditional].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is enumeration conditional]; otherwise, <c>false</c>.
        /// </returns>
        bool IsEnumerationConditional();

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>The identifier</returns>
        string GetIdentifier();

        /// <summary>
        /// Gets the label.
        /// </summary>
        /// <param name="strDDString">The STR DD string.</param>
        /// <returns>The Label</returns>
        string GetLabel(string strDDString);

        /// <summary>
        /// Gets the tool tip.
        /// </summary>
        /// <param name="strDDString">The STR DD string.</param>
        /// <returns>The Tooltip</returns>
        string GetToolTip(string strDDString);

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        /// <returns>The HelpTopic</returns>
        string GetHelpTopic();

        /// <summary>
        /// Gets the enumeration item.
        /// </summary>
        /// <param name="lID">The enumeration key</param>
        /// <param name="strDDString">The STR DD string.</param>
        /// <returns>The enum item</returns>
        string GetEnumItem(long lID, string strDDString);

        /// <summary>
        /// Gets the enumeration item indices.
        /// </summary>
        /// <returns>A list with the enum index values</returns>
        long[] GetEnumItemIndices();
    }
}
