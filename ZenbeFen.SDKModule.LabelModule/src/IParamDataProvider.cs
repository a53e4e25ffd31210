using System;

namespace ZenbeFen.SDKModule.LabelModule
{
    ///<summary>
    /// Provides interface functions for data element locators to retrieve the parameter data..
    ///</summary>
    public interface IParamDataProvider
    {
        ///<summary>
        /// Retrieves the ParamData.
        ///</summary>
        ///<param name="bstrLanguageId">Language Identification: ISO 639-1 ("en") and Country Code: ISO 3166-1 ("US")</param>
        ///<param name="bstrScope">Menue String</param>
        ///<param name="bstrParameter">Item Identifier</param>
        ///<returns>Return Value:</returns>
        IParamData GetParameterData(string bstrLanguageId, string bstrScope, string bstrParameter);
    }
}
