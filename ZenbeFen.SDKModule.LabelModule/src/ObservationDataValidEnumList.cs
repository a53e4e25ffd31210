/*
 * Pushes the currently valid enumeration entries as "index=label" pairs joined by "|". It first
 * tries the extended valid enum item observer, whose values are "index:DDString" strings, and
 * falls back to the plain valid enum index observer, whose values are integers.
 * m_UseExtValidEnumItemsFlag records which one was started, so release and parsing match it.
 */
using System;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataValidEnumList : ObservationDataBase
	{
    public ObservationDataValidEnumList(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
      : base(bstrLanguageId, bstrScope, bstrParameter, strCurrentLanguage, enAccessType, lInHandle, lOutHandle)
    {
    }

    protected override void OnInitialized()
    {
      // first try to use the external valid enum items handling
      m_UseExtValidEnumItemsFlag = true;
      // StartObservation returns false when any SDK step yields nothing or throws, which triggers
      // the fallback.
      if (false == StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES, _ciLabelRefHandle))
      {
        // fallback to the normal valid enum items handling
        m_UseExtValidEnumItemsFlag = false;
        StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_INDICES, _ciLabelRefHandle);
      }
    }

    protected override void OnRelease()
    {
      if (m_UseExtValidEnumItemsFlag)
        StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_ITEM_INDICES);
      else
        StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_VALID_ENUM_INDICES);
    }

    /// <summary>
    /// The base may refresh ParameterData, which pushes nothing here; the list is then re-pushed if
    /// one has arrived.
    /// </summary>
    internal override void OnLanguageChange(string strNewLangId)
    {
      base.OnLanguageChange (strNewLangId);

      if (null != ParameterData && null != _arExtEnumItems)
        ModData.Callback.Update(HandleUpdate, GetUpdateString());
    }

    public override void Update(int hObserver, object varNewValue)
    {
      _arExtEnumItems = varNewValue as Array;
      
      if (null != ParameterData)
        ModData.Callback.Update(HandleUpdate, GetUpdateString());
    }

    /// <summary>
    /// Returns "" until a list has arrived. Example: plain indices {0, 3} give "0=" +
    /// GetEnumItem(0, "") + "|3=" + GetEnumItem(3, ""); an extended item "3:X" gives "3=" +
    /// GetEnumItem(3, "X"). Elements must be strings in extended mode and ints in plain mode, or
    /// the foreach cast throws.
    /// </summary>
    private string GetUpdateString()
    {
      string  strResult = "";

      if (null != _arExtEnumItems)
      {
        string  strDDString;
        long    lIndex = 0;

        if (m_UseExtValidEnumItemsFlag)
          foreach (string strEnumItem in _arExtEnumItems)
          {
            lIndex      = Convert.ToInt64(strEnumItem.Substring(0, strEnumItem.IndexOf(':', 0)));
            strDDString = strEnumItem.Substring(strEnumItem.IndexOf(':', 0) + 1);

            if (strResult.Length > 0)
              strResult += "|";

            strResult += lIndex.ToString() + "=" + ParameterData.GetEnumItem(lIndex, strDDString);
          }
        else
          foreach (int iEnumItem in _arExtEnumItems)
          {
            lIndex = iEnumItem;

            if (strResult.Length > 0)
              strResult += "|";

            strResult += lIndex.ToString() + "=" + ParameterData.GetEnumItem(lIndex, "");
          }
      }

      return strResult;
    }

    private const int _ciLabelRefHandle = 0;

    private Array _arExtEnumItems   = null;
    private bool  m_UseExtValidEnumItemsFlag = false;
	}
}
