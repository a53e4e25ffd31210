/*
 * Builds the whole enumeration as "index=label" pairs joined by "|", e.g. "0=Off|1=On", and pushes
 * it through the module callback. For a conditional enumeration the entries come from the observed
 * valid enum items, each "index:DDString", whose DD string selects the label. Otherwise they come
 * from the indices stored in ParameterData with the empty DD string. The string is rebuilt on
 * initialization, parameter data change and each Update.
 */
using System;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataEnumList : ObservationDataBase
	{
    public ObservationDataEnumList(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
      : base(bstrLanguageId, bstrScope, bstrParameter, strCurrentLanguage, enAccessType, lInHandle, lOutHandle)
    {
    }

    protected override void OnParamDataChange(IParamData pParamData)
    {
      UpdateData();
    }

    protected override void OnInitialized()
    {
      UpdateData();
    }

    protected override void OnRelease()
    {
    }

    /// <summary>
    /// Conditional with no list yet: start observing; with a list: re-push. Not conditional: stop
    /// observing and clear the list, so GetUpdateString reads ParameterData's own indices.
    /// </summary>
    private void UpdateData()
    {
      if (null != ParameterData)
      {
        if (ParameterData.IsEnumerationConditional())
        {
          // start observation of the valid enum items
          if (null == _arExtEnumItems)
            StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES, _ciLabelRefHandle);
          else
            ModData.Callback.Update(HandleUpdate, GetUpdateString());
        }
        else
        {
          // stop observation of the valid enum items
          StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES);

          _arExtEnumItems = null;
          ModData.Callback.Update(HandleUpdate, GetUpdateString());
        }
      }
    }

    /// <summary>
    /// Ignores hObserver; a value that is not an array leaves the list null, which makes
    /// GetUpdateString use ParameterData's indices.
    /// </summary>
    public override void Update(int hObserver, object varNewValue)
    {
      _arExtEnumItems = varNewValue as Array;
      ModData.Callback.Update(HandleUpdate, GetUpdateString());
    }

    /// <summary>
    /// Returns "" when ParameterData has no indices. Pairs keep the order of their source. Received
    /// entries split at the first ':'; e.g. "2:X" adds "2=" plus GetEnumItem(2, "X").
    /// </summary>
    private string GetUpdateString()
    {
      string  strResult = ""; 

      if (null == _arExtEnumItems)
      {
        // get enum list from parameter data, because the EnumItemExt handling is disabled
        long[]  larEnumIndices = ParameterData.GetEnumItemIndices();

        if (null != larEnumIndices)
          foreach (long  lItemIndex in larEnumIndices)
          {
            if (strResult.Length > 0)
              strResult += "|";

            strResult += lItemIndex.ToString() + "=" + ParameterData.GetEnumItem(lItemIndex, "");
          }
      }
      else
      {
        // get enum list from EnumItemExt element
        long    lIndex;
        string  strDDString;

        foreach (string strEnumItem in _arExtEnumItems)
        {
          lIndex      = Convert.ToInt64(strEnumItem.Substring(0, strEnumItem.IndexOf(':', 0)));
          strDDString = strEnumItem.Substring(strEnumItem.IndexOf(':', 0) + 1);

          if (strResult.Length > 0)
            strResult += "|";

          strResult += lIndex.ToString() + "=" + ParameterData.GetEnumItem(lIndex, strDDString);
        }
      }

      return strResult;
    }

    private const int _ciLabelRefHandle = 0;


    private Array _arExtEnumItems   = null;
	}
}
