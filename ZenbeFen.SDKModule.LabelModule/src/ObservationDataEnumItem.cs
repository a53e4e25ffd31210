/*
 * Pushes the label of one fixed enumeration index given at construction. For a conditional
 * enumeration it observes the valid enum items and uses the DD string paired with that index;
 * otherwise it pushes the label for the empty DD string.
 */
using System;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataEnumItem : ObservationDataBase
	{
    public ObservationDataEnumItem(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, long lEnumItemIndex, int lInHandle, int lOutHandle)
      : base(bstrLanguageId, bstrScope, bstrParameter, strCurrentLanguage, enAccessType, lInHandle, lOutHandle)
    {
      _lItemIndex = lEnumItemIndex;
    }

    protected override void OnInitialized()
    {
      UpdateData();
    }

    protected override void OnRelease()
    {
    }

    protected override void OnParamDataChange(IParamData pParamData)
    {
      UpdateData();
    }

    /// <summary>
    /// Ignores hObserver and accepts any array of "index:DDString" strings; if no entry matches
    /// _lItemIndex nothing is pushed. Example: index 4 with items "3:A","4:B" stores "B" and pushes
    /// GetEnumItem(4, "B").
    /// </summary>
    public override void Update(int hObserver, object varNewValue)
    {
      if (varNewValue is Array)
        foreach (string strItem in varNewValue as Array)
        {
          long  lIndex = Convert.ToInt64(strItem.Substring(0, strItem.IndexOf(':', 0)));
          if (lIndex == _lItemIndex)
          {
            _strLastDDString = strItem.Substring(strItem.IndexOf(':', 0) + 1);
            ModData.Callback.Update(HandleUpdate, ParameterData.GetEnumItem(_lItemIndex, _strLastDDString));

            break;
          }
        }
    }

    private void UpdateData()
    {
      if (null != ParameterData)
      {
        // An empty _strLastDDString means no matching item has arrived, so the observation is
        // started; after one has, the cached DD string is reused.
        if (ParameterData.IsEnumerationConditional())
        {
          // start observation of the valid enum items
          if ("" == _strLastDDString)
            StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES, _ciLabelRefHandle);
          else
            ModData.Callback.Update(HandleUpdate, ParameterData.GetEnumItem(_lItemIndex, _strLastDDString));
        }
        else
        {
          // stop observation of the valid enum items
          StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES);

          _strLastDDString = "";
          ModData.Callback.Update(HandleUpdate, ParameterData.GetEnumItem(_lItemIndex, _strLastDDString));
        }
      }
    }

    public long EnumIndex
    {
      get { return _lItemIndex; }
    }
    
    private const int _ciLabelRefHandle = 0;

    private long    _lItemIndex       = 0;
    /// <summary>
    /// Empty string marks that no DD string has been received; reset to empty when the enumeration
    /// is not conditional.
    /// </summary>
    private string  _strLastDDString  = "";
  }
}
