/*
 * Shared storage for one parameter's texts: identifier, help topic and enumeration entries, kept
 * both in insertion order (EnumList) and by index (EnumItems). Subclasses decide how labels,
 * tooltips and enum items depend on a DD string and what the EnumItems values hold.
 */
using System;
using System.Collections;

namespace ZenbeFen.SDKModule.LabelModule
{
	public abstract class ParamDataBase : IParamData
	{

		public ParamDataBase(string strParamID)
		{
      _strParamID = strParamID;
		}

    /// <summary>
    /// Afterwards both tables are null; the EnumItems and EnumList properties recreate them empty
    /// on next access.
    /// </summary>
    public virtual void OnRelease()
    {
      if (null != _htEnumItems)
      {
        _htEnumItems.Clear();
        _htEnumItems  = null;
      }

      if (null != _alEnumList)
      {
        _alEnumList.Clear();
        _alEnumList = null;
      }
    }

    public virtual string GetHelpTopic()
    {
      return _strHelpTopic;
    }

    public virtual string GetIdentifier()
    {
      return _strParamID;
    }

    public virtual void AddHelpTopic(string strHelpTopic)
    {
      _strHelpTopic = strHelpTopic;
    }

    public abstract void AddLabel(string strLabel, string strDDString);
    public abstract void AddTooltip(string strLabel, string strDDString);
    /// <summary>
    /// Expects EnumItems values to be EnumData and ignores the DD string; an unknown index gives
    /// "".
    /// </summary>
    public virtual string GetEnumItem(long lID, string strDDString)
    {
      string  strResult = "";

      if (null != _htEnumItems)
        if (_htEnumItems.Contains(lID))
          strResult = (_htEnumItems[lID] as EnumData).Label;

      return strResult;
    }
    public abstract void AddEnumItem(long lID, string strEnumLabel, string strDDString, string strLegend);
    public abstract bool IsLabelConditional();
    public abstract bool IsToolTipConditional();
    public abstract bool IsEnumerationConditional();
    public abstract string GetLabel(string strDDString);
    public abstract string GetToolTip(string strDDString);
    /// <summary>
    /// Copy of the indices in insertion order, or null if no enum item was ever added.
    /// </summary>
    public virtual long[] GetEnumItemIndices()
    {
      long[]  larEnumIndices = null;

      if (null != _alEnumList)
      {
        larEnumIndices = new long[_alEnumList.Count];
        
        int i = 0;

        foreach(long lItemIndex in _alEnumList)
        {
          larEnumIndices[i] = lItemIndex;
          i++;
        }
      }

      return larEnumIndices;
    }

    internal string ParamID
    {
      get { return _strParamID; }
    }

    /// <summary>
    /// Keys are boxed long values, so lookups must pass a long; a boxed int would not match.
    /// </summary>
    internal Hashtable EnumItems
    {
      get
      { 
        if (null == _htEnumItems)
          _htEnumItems = new Hashtable(); 

        return _htEnumItems; 
      }
    }

    internal ArrayList EnumList
    {
      get
      { 
        if (null == _alEnumList)
          _alEnumList = new ArrayList(); 

        return _alEnumList; 
      }
    }

    private string	    _strParamID	= null;
    private string      _strHelpTopic = null;
    private ArrayList		_alEnumList	= null;
    private Hashtable   _htEnumItems = null;
	}
}
