/*
 * Parameter data with one label, one tooltip and one label per enum index, ignoring every DD
 * string, so it is never conditional. The first value added for each wins, and Label and Tooltip
 * expose them for conversion into ParamDataComplex.
 */
using System;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class ParamDataSimple : ParamDataBase
	{
    public ParamDataSimple(string strParamID)
      :	base(strParamID)
    {
    }

    public override void AddLabel(string strLabel, string strDDString)
    {
      if (null == _strLabel)
        _strLabel = strLabel;
    }

    public override void AddTooltip(string strToolTip, string strDDString)
    {
      if (null == _strToolTip)
        _strToolTip = strToolTip;
    }

    /// <summary>
    /// A repeated index is ignored, keeping the first label and its place in EnumList.
    /// </summary>
    public override void AddEnumItem(long lID, string strEnumLabel, string strDDString, string strLegend)
    {
      if (false == EnumItems.Contains(lID))
      {
        EnumList.Add(lID);
        EnumItems.Add(lID, new EnumData(lID, strEnumLabel, strDDString, strLegend));
      }
    }

    public override bool IsLabelConditional()
    {
      return false;
    }

    public override bool IsToolTipConditional()
    {
      return false;
    }

    public override bool IsEnumerationConditional()
    {
      return false;
    }

    public override string GetLabel(string strDDString)
    {
      return _strLabel;
    }

    public override string GetToolTip(string strDDString)
    {
      return _strToolTip;
    }

    public string Label
    {
      get { return _strLabel; }
    }

    public string Tooltip
    {
      get { return _strToolTip; }
    }

    private string			_strLabel		  = null;
    private string			_strToolTip		= null;
	}
}
