/*
 * Parameter data whose label, tooltip and enum item texts can each differ by DD string. Labels and
 * tooltips sit in tables keyed by DD string, and each enum index maps to its own table of DD
 * string to EnumData. Data counts as conditional when more than one variant exists. A
 * ParamDataSimple can be converted, its single texts becoming the empty DD string entries.
 */
using System;
using System.Collections;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class ParamDataComplex : ParamDataBase
	{
    public ParamDataComplex(string strParamID)
      :	base(strParamID)
    {
      _htLabels   = new Hashtable(); 
      _htTooltips = new Hashtable(); 
    }

    /// <summary>
    /// this(...) runs first so the tables exist; enum items are copied in list order.
    /// </summary>
    public ParamDataComplex(ParamDataSimple pSimpleParam)
      :	this(pSimpleParam.ParamID)
    {
      if (null != pSimpleParam.Label)
        _htLabels.Add(_cstrEmptyString, pSimpleParam.Label); 

      if (null != pSimpleParam.Tooltip)
        _htTooltips.Add(_cstrEmptyString, pSimpleParam.Tooltip); 

      if (null != pSimpleParam.EnumList && pSimpleParam.EnumList.Count > 0)
      {
        EnumData  ed;
        foreach (long lIndex in pSimpleParam.EnumList)
          if (pSimpleParam.EnumItems.Contains(lIndex))
          {
            ed = pSimpleParam.EnumItems[lIndex] as EnumData;
            AddEnumItem(lIndex, ed.Label, ed.DDString, ed.Legend);
          }
      }
    }

    /// <summary>
    /// Clears only the label and tooltip tables; the base OnRelease is not called, so the enum
    /// tables stay.
    /// </summary>
    public override void OnRelease()
    {
      _htLabels.Clear();
      _htLabels = null;
      
      _htTooltips.Clear();
      _htTooltips = null;
    }

    /// <summary>
    /// The first text per DD string wins; later ones for the same DD string are ignored.
    /// </summary>
    public override void AddLabel(string strLabel, string strDDString)
    {
      if (false == _htLabels.Contains(strDDString))
        _htLabels.Add(strDDString, strLabel);
    }

    public override void AddTooltip(string strToolTip, string strDDString)
    {
      if (false == _htTooltips.Contains(strDDString))
        _htTooltips.Add(strDDString, strToolTip);
    }

    /// <summary>
    /// A second DD string for an index already present marks the enumeration conditional. Adding
    /// the same index and DD string twice makes Hashtable.Add throw, after the flag is set.
    /// </summary>
    public override void AddEnumItem(long lID, string strEnumLabel, string strDDString, string strLegend)
    {
      Hashtable htItems;

      if (EnumItems.Contains(lID))
      {
        htItems = EnumItems[lID] as Hashtable;
        _bIsEnumerationConditional = true;
      }
      else
      {
        htItems = new Hashtable();
        EnumList.Add(lID);
        EnumItems.Add(lID, htItems);
      }

      htItems.Add(strDDString, new EnumData(lID, strEnumLabel, strDDString, strLegend));
    }

    /// <summary>
    /// Two or more distinct DD strings, e.g. "" and "X", make it conditional.
    /// </summary>
    public override bool IsLabelConditional()
    {
      return _htLabels.Count > 1;
    }

    public override bool IsToolTipConditional()
    {
      return _htTooltips.Count > 1;
    }

    public override bool IsEnumerationConditional()
    {
      return _bIsEnumerationConditional;
    }

    /// <summary>
    /// An unknown DD string gives null, with no fallback to the empty entry.
    /// </summary>
    public override string GetLabel(string strDDString)
    {
      string  strRet = null;
      if (_htLabels.Contains(strDDString))
        strRet = _htLabels[strDDString] as string;

      return strRet;
    }

    public override string GetToolTip(string strDDString)
    {
      string  strRet = null;
      if (_htTooltips.Contains(strDDString))
        strRet = _htTooltips[strDDString] as string;

      return strRet;
    }

    /// <summary>
    /// Exact DD string first, then the "" entry, otherwise "". Example: index 5 with "" → "Off" and
    /// "X" → "Aus" returns "Aus" for "X" and "Off" for "Y".
    /// </summary>
    public override string GetEnumItem(long lID, string strDDString)
    {
      string  strResult = "";

      if (null != EnumItems)
        if (EnumItems.Contains(lID))
        {
          Hashtable htItems = EnumItems[lID] as Hashtable;
          if (htItems.Contains(strDDString))
          {
            strResult = (htItems[strDDString] as EnumData).Label;
          }
          else if (htItems.Contains(_cstrEmptyString))
          {
            strResult = (htItems[_cstrEmptyString] as EnumData).Label;
          }
        }

      return strResult;
    }

    private const string _cstrEmptyString = "";

    private Hashtable		_htLabels								= null;
    private Hashtable		_htTooltips							= null;
    private bool				_bIsEnumerationConditional = false;
	}
}
