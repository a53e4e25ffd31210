using System;

namespace ZenbeFen.SDKModule.LabelModule
{
    /// <summary>
    /// Synchronous implementation of the ISDKResource interface. All of the methods that are exposed via this interface may be called directly via C# code and/or called remotely via COM. 
    /// </summary>
    public class SynchronousLabelModuleAccess : SDKTYPELIBLib.ISDKResource
    {
        /// <summary>
        /// Pointer to the main label module object
        /// </summary>
        private LabelModuleBase _LabelModuleMain;

        /// <summary>
        /// Passed as the DD string to every IParamData text query, so all lookups here ask with an
        /// empty DD string rather than null.
        /// </summary>
        private const string _cstrEmptyString = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronousLabelModuleAccess"/> class.
        /// </summary>
        /// <param name="pMainObject">The main label module object</param>
        public SynchronousLabelModuleAccess(LabelModuleBase pMainObject)
        {
            // The main object is not checked here; a null value is tolerated and every lookup then
            // returns null instead of throwing.
            _LabelModuleMain = pMainObject;
        }

        /// <summary>
        /// Gets the Label (DisplayName) Parameter (Includes the Index not alwaus only for arrays).
        /// </summary>
        /// <param name="hModuleHandle">The module handle.</param>
        /// <param name="bstrScope">The scope.</param>
        /// <param name="bstrParameter">The parameter.</param>
        /// <returns>Label</returns>
        public string GetLabelResource(int hModuleHandle, string bstrScope, string bstrParameter)
        {
            // Stays null when the module, its locator or the parameter data is missing, so a COM
            // caller receives a null string for an unknown parameter.
            string strLabel = null;

            // DianavLoc is read again after this check; both guards are needed because either may
            // be null and the lookup would otherwise throw.
            if ((_LabelModuleMain != null) && (_LabelModuleMain.DianavLoc != null))
            {
                // The language is read on every call, so a change of CurrentLanguage takes effect
                // on the next lookup without a new instance; hModuleHandle plays no part in the
                // lookup.
                IParamData pParam = (_LabelModuleMain.DianavLoc.GetParameterData(_LabelModuleMain.CurrentLanguage, bstrScope, bstrParameter));
                if (pParam != null)
                {
                    strLabel = pParam.GetLabel(_cstrEmptyString);
                }
            }
            return strLabel;
        }

        /// <summary>
        /// Gets the Tooltip Parameter (Includes the Index not alwaus only for arrays).
        /// </summary>
        /// <param name="hModuleHandle">The module handle.</param>
        /// <param name="bstrScope">The scope.</param>
        /// <param name="bstrParameter">The parameter.</param>
        /// <returns>Tooltip</returns>
        public string GetTooltipResource(int hModuleHandle, string bstrScope, string bstrParameter)
        {
            string strTooltip = null;

            // Same guards and lookup as for the label; only the text requested from the parameter
            // data differs.
            if ((_LabelModuleMain != null) && (_LabelModuleMain.DianavLoc != null))
            {
                IParamData pParam = (_LabelModuleMain.DianavLoc.GetParameterData(_LabelModuleMain.CurrentLanguage, bstrScope, bstrParameter));
                if (pParam != null)
                {
                    strTooltip = pParam.GetToolTip(_cstrEmptyString);
                }
            }

            return strTooltip;
        }

        /// <summary>
        ///  Gets the Enumration Item  (Includes the Index not alwaus only for arrays).
        /// </summary>
        /// <param name="hModuleHandle">The module handle.</param>
        /// <param name="bstrScope">The scope.</param>
        /// <param name="bstrParameter">The parameter.</param>
        /// <param name="iIndex">Index of the enumeration item.</param>
        /// <returns>Enum Entry</returns>
        public string GetEnumItemResource(int hModuleHandle, string bstrScope, string bstrParameter, int iIndex)
        {
            string strEnum = null;

            if ((_LabelModuleMain != null) && (_LabelModuleMain.DianavLoc != null))
            {
                IParamData pParam = (_LabelModuleMain.DianavLoc.GetParameterData(_LabelModuleMain.CurrentLanguage, bstrScope, bstrParameter));
                if (pParam != null)
                {
                    // The int index widens to the long key losslessly, so negative indices reach
                    // GetEnumItem unchanged, for example -1 becomes -1L.
                    strEnum = pParam.GetEnumItem(iIndex, _cstrEmptyString);
                }
            }
            return strEnum;
        }

        /// <summary>
        /// Menu elements are not supported by the label module.
        /// </summary>
        /// <param name="hModuleHandle">The module handle.</param>
        /// <param name="bstrScope">The scope.</param>
        /// <param name="bstrMenuName">The menu name.</param>
        /// <returns>
        /// Always null.
        /// </returns>
        public object GetMenuElements(int hModuleHandle, string bstrScope, string bstrMenuName)
        {
            // Returns null for every scope and menu name so COM callers see no menu elements.
            return null;
        }

        /// <summary>
        /// Root menus are not supported by the label module.
        /// </summary>
        /// <param name="hModuleHandle">The module handle.</param>
        /// <param name="bstrScope">The scope.</param>
        /// <returns>
        /// Always null.
        /// </returns>
        public object GetRootMenus(int hModuleHandle, string bstrScope)
        {
            return null;
        }
    }
}
