/*
 * Turns an observed enumeration index into its label and pushes it through the module callback.
 * The value observer (id 0) runs from initialization; when the enumeration is conditional, a
 * second observer (id 1) delivers the valid items as "index:DDString" strings, and the label uses
 * the DD string paired with the current index. Update caches whichever value arrives, and
 * UpdateData starts, stops or re-pushes.
 */
using System;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataCurrentEnumItem : ObservationDataBase
	{
    public ObservationDataCurrentEnumItem(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
      : base(bstrLanguageId, bstrScope, bstrParameter, strCurrentLanguage, enAccessType, lInHandle, lOutHandle)
    {
    }

    protected override void OnInitialized()
    {
      StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, _ciValueHandle);
      UpdateData();
    }

    protected override void OnRelease()
    {
      StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE);
    }

    protected override void OnParamDataChange(IParamData pParamData)
    {
      UpdateData();
    }

    /// <summary>
    /// Unlike the base, does not re-resolve ParameterData; it only re-pushes from the cached index
    /// and item list.
    /// </summary>
    internal override void OnLanguageChange(string strNewLangId)
    {
      UpdateData();
    }

    public override void Update(int hObserver, object varNewValue)
    {
      if      (hObserver == _ciValueHandle)
      {
        _lLastIndex = Convert.ToInt64(varNewValue);

        // With a conditional enumeration nothing is pushed until the valid item list has arrived.
        if (null != ParameterData && (false == ParameterData.IsEnumerationConditional() || null != _arLastValidItems))
          ModData.Callback.Update(HandleUpdate, GetUpdateString());
      }
      else if (hObserver == _ciLabelRefHandle)
      {
        _arLastValidItems = varNewValue as Array;

        if (null != ParameterData)
          ModData.Callback.Update(HandleUpdate, GetUpdateString());
      }
    }

    private void UpdateData()
    {
      if (null != ParameterData)
      {
        // Conditional: the item list is requested until one arrives, after which only a known
        // index triggers a push. Not conditional: the list observer is stopped and the cached list
        // dropped, so GetUpdateString uses the empty DD string.
        if (ParameterData.IsEnumerationConditional())
        {
          // start observation of enumeration

          // label association item
          if (null == _arLastValidItems)
            StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES, _ciLabelRefHandle);
          else if (null != _lLastIndex)
            ModData.Callback.Update(HandleUpdate, GetUpdateString());
        }
        else
        {
          // label association item
          StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES);
          _arLastValidItems = null;

          if (null != _lLastIndex)
            ModData.Callback.Update(HandleUpdate, GetUpdateString());
        }
      }
    }

    /// <summary>
    /// Returns null until an index has arrived. The entry whose number before the first ':' equals
    /// the index supplies the DD string; e.g. index 2 with items "1:A","2:B" gives GetEnumItem(2,
    /// "B"). With no list or no match the empty DD string is used; any exception yields null.
    /// </summary>
    private string GetUpdateString()
    {
      // extract the last enumeration string from the valid enum index list
      string  strResult = null;

      if (null != _lLastIndex)
        try
        {
          if (null != _arLastValidItems)
            foreach (string strItem in _arLastValidItems)
            {
              long  lIndex = Convert.ToInt64(strItem.Substring(0, strItem.IndexOf(':', 0)));
              if (lIndex == Convert.ToInt64(_lLastIndex))
              {
                string  strDDString = strItem.Substring(strItem.IndexOf(':', 0) + 1);
                // break loop because the enum item index was found
                strResult = ParameterData.GetEnumItem(Convert.ToInt64(_lLastIndex), strDDString);
                break;
              }
            }

          if (null == strResult)
            strResult = ParameterData.GetEnumItem(Convert.ToInt64(_lLastIndex), "");
        }
        catch
        {
        }

      return strResult;
    }

    private const int _ciValueHandle    = 0;
    private const int _ciLabelRefHandle = 1;

    /// <summary>
    /// Boxed index from the value observer; null means no value has arrived yet.
    /// </summary>
    private object  _lLastIndex         = null;
    private Array   _arLastValidItems   = null;
	}
}
