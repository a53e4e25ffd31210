/*
 * Holds one enumeration entry of a parameter: its 64-bit numeric ID, label text, DD string and
 * legend, all set once by the constructor and exposed through read-only properties.
 */
using SDKTYPELIBLib;

namespace  ZenbeFen.SDKModule.LabelModule
{
	/// <summary>
	/// Summary description for EnumData.
	/// </summary>
	public class EnumData
	{
		/// <summary>
		/// No setters exist, so an instance never changes after construction; different values need
		/// a new instance.
		/// </summary>
		private long		_lID;
		private string		_strLabel;
		private string		_strDDString;
		private string		_strLegend;
		//***************************************************
		public long ID
		{
			get{ return _lID; }
		}//********************
		//***************************************************
		public string Label
		{
			get{ return _strLabel; }
		}//********************
		//***************************************************
		public string DDString
		{
			get{ return _strDDString; }
		}//********************
		//***************************************************
		public string Legend
		{
			get{ return _strLegend; }
		}//********************
		//***************************************************
		public EnumData( long lID, string strLabel, string strDDString, string strLegend )
		{
			_lID		= lID;
			_strLabel	= strLabel;
			_strDDString= strDDString;
			_strLegend	= strLegend;
		}//*******************
	}//public class EnumData
}//namespace  ZenbeFen.SDKModule.LabelModule
