/*
 * Loads one or more XML label files from a data folder, each checked against a schema in the same
 * folder. It merges them into nested hashtables keyed by language ID, then scope ID, then
 * parameter name, whose leaf values are ParamDataBase objects. The constructor loads the main file
 * first and then each additional file into the same tables, so for a key already present the
 * earlier entry is kept. A HELPFILE element of a language is stored as two parameters in an
 * internal scope, so help-file data can be looked up like any label. GetParameterData answers
 * lookups from these tables until Release drops them.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml ;
using System.Xml.Schema;
using ZenbeFen.SDKModule.LabelModule;

namespace  ZenbeFen.SDKModule.LabelModule
{

	//********************************************
	/// <summary>
	/// DianavLoc reader Class.
	/// </summary>
	public class DianavLocExposer : IParamDataProvider
	{
		//******************************
		// Strings...
		private const string _cstrDianavLocName			= "DianavLoc.xml";
		private const string _cstrDianavLocNameSpace	= "http://www.zenbefen.biz/2003/dianavloc";
		private const string _cstrLangElementName		= "LANG";
		private const string _cstrLangIDAttributetName	= "ID";

		private const string _cstrHelpFileElementName	= "HELPFILE";
		
		private const string _cstrScopeElementName		= "SCOPE";
		private const string _cstrGlobalAttributeName	= "GLOBAL";
		private const string _cstrScopeIDAttributetName	= "ID";

		private const string _cstrParamElementName		= "ID";
		private const string _cstrParamIDAttributetName	= "NAME";
		private const string _cstrLabelElementName		= "LABEL";
		private const string _cstrTooltipElementName	= "TOOLTIP";
		private const string _cstrHelptopicElementName	= "HELPTOPIC";

		private const string _cstrEnumElementName		= "ENUM";
		private	const string _cstrIDAttributetName		= "ID";
		private const string _cstrDDStringAttributetName= "DDSTRING";
		private const string _cstrLegendAttributetName	= "LEGEND";

		private const string _cstrFREFAttribute			= "FREF";
		private const string _cstrAnchorAttibute		= "ANCHORS";

		/// <summary>
		/// Key of the internal scope that holds a language's HELPFILE data; it is internal so
		/// LabelModuleBase can reach it through the ordinary parameter lookup.
		/// </summary>
		internal const string _cstrInternalHelpFileParameters		= "__LABEL_MODULE_PARAMETERS";
		/// <summary>
		/// Parameter name whose label is the text of the HELPFILE element's FREF attribute.
		/// </summary>
		internal const string _cstrInternalParamHelpFileFRef		= "__LABEL_MODULE_PARAM_HELPFILE_FREF";
		/// <summary>
		/// Parameter name whose label is the text of the HELPFILE element's ANCHORS attribute.
		/// </summary>
		internal const string _cstrInternalParamHelpFileAnchors	    = "__LABEL_MODULE_PARAM_HELPFILE_ANCHORS";

		//******************************
		// Members...
		private XmlDocument				_DianavLoc = null;
		/// <summary>
		/// Rebuilt from the root element of each document that loads successfully.
		/// </summary>
		private XmlNamespaceManager		_NameSpaceMgr;
		/// <summary>
		/// Reflects only the main file; results for additional files do not change it.
		/// </summary>
		private bool					_bIsDianavLocLoaded = false;
		/// <summary>
		/// Language ID to a Hashtable of scope ID to a Hashtable of parameter name to
		/// ParamDataBase, filled by CreateHashtable and shared by every loaded file.
		/// </summary>
		private Hashtable				_LanguageList;
		/// <summary>
		/// Folder that holds the label files and Dianavloc_schema.xsd; file names are joined to it
		/// with a backslash.
		/// </summary>
		private string					_strDataPath;

		//********************************************
		public DianavLocExposer( string strDataPath, string[] strAdditionalFiles )
		{
			//******************************
			_LanguageList = new Hashtable();

			// Must be set before the first LoadDianavLoc call, which builds both the file path and
			// the schema path from it.
			_strDataPath = strDataPath;
			//******************************
			// First Dianav loc...
			_bIsDianavLocLoaded = LoadDianavLoc( _cstrDianavLocName );

			//******************************
			// The Additional Files ...
			if( strAdditionalFiles != null )
				foreach( string strDianavLoc in strAdditionalFiles )
					LoadDianavLoc( strDianavLoc );

		}//*****************************************

		//********************************************
		public void Release()
		{
			// Walks all three table levels, calls OnRelease on every stored parameter, including
			// the internal help-file parameters, and clears each table from the inside out.
			Hashtable LanguageTable;
			Hashtable ScopeTable;

			foreach( DictionaryEntry LanguageEntry in _LanguageList )
			{
				LanguageTable = LanguageEntry.Value as Hashtable;

				foreach( DictionaryEntry ScopeEntry in LanguageTable )
				{
					ScopeTable = ScopeEntry.Value as Hashtable;

					foreach( DictionaryEntry ParamEntry in ScopeTable )
					{
						((ParamDataBase)ParamEntry.Value).OnRelease();
					}//foreach( DictionaryEntry ParamEntry in ScopeTable )

					ScopeTable.Clear();
				}//foreach( DictionaryEntry ScopeEntry in LanguageTable )

				LanguageTable.Clear();
			}//foreach( DictionaryEntry LanguageEntry in _LanguageList )

			_LanguageList.Clear();
			// After this the exposer has no tables, so Release has to be its last call;
			// LabelModuleBase calls it from OnRelease and then drops the exposer.
			_LanguageList = null;

		}//*****************************************

		//********************************************
		private bool ReadAndValidateXML( string strFileName, string strSchemaName, ref XmlDocument docXml )
		{
			// Returns true only if both files open, the schema parses and the document loads under
			// validation; on false the caller must not use docXml.
			bool					bRetVal		= true;
			FileStream				xmlFile		= null;
			FileStream				xsdSchema	= null;

			try
			{
				// The schema is opened first, so if the XML file then fails to open, the catch
				// closes the schema stream and no handle stays open.
				xsdSchema	= File.OpenRead( strSchemaName );			
				xmlFile		= File.OpenRead( strFileName );
			}
			catch{ bRetVal = false; if( xsdSchema != null ) xsdSchema.Close(); }

			if ( bRetVal )
			{
				// With XmlResolver set to null below, no external resource referenced from the
				// document is fetched while reading.
				XmlValidatingReader		vreader	= new XmlValidatingReader( xmlFile, XmlNodeType.Document, null);
				vreader.XmlResolver = null;

				//schema...
				try
				{
					XmlSchema schema;

					schema  = XmlSchema.Read( xsdSchema, null );
					vreader.Schemas.Add( schema );
					// With schema validation on and no ValidationEventHandler attached, the first
					// validation error throws during Load and lands in the catch, so a file that
					// breaks the schema is rejected as a whole.
					vreader.ValidationType=ValidationType.Schema;

					//----------------------

					docXml = new XmlDocument();
					docXml.Load( vreader );
				}
				catch
				{
					bRetVal = false;
				}

				//----------------------

				xmlFile.Close();
				// Both streams are closed after a successful load and after a caught failure
				// alike.
				xsdSchema.Close();
			}

			return bRetVal;

		}//*****************************************

		//********************************************
		public static bool InitializeXMLNSManager( ref XmlNamespaceManager nsMgr, XmlNode node, string DefaultAlias )
		{
			// Registers each xmlns:prefix declaration on the node under its own prefix and a
			// default xmlns declaration under DefaultAlias. If the node has no default
			// declaration, the module's own namespace is registered under that alias instead, so
			// the alias always maps to a namespace.
			bool DefaultNamespaceIsPresent = false;

			// An empty alias becomes "x", the same alias the instance overload uses.
			if( DefaultAlias == "" )
				DefaultAlias = "x";

			//Populate the XmlNamespaceManager
			foreach( XmlAttribute attr in node.Attributes )
			{
				if( attr.Prefix == "xmlns" )
					nsMgr.AddNamespace( attr.LocalName, attr.Value );
				else
					if( attr.LocalName == "xmlns" )
					{
						DefaultNamespaceIsPresent = true;
						nsMgr.AddNamespace( DefaultAlias, attr.Value );
					}
			}//foreach( XmlAttribute attr in node.Attributes)

			if( !DefaultNamespaceIsPresent )
				nsMgr.AddNamespace( DefaultAlias, _cstrDianavLocNameSpace );

			// There is no failure path, so the result is always true.
			return true;

		}//*****************************************

		//********************************************
		public bool InitializeXMLNSManager( ref XmlNamespaceManager nsMgr, XmlNode node )
		{
			// Instance overload that fixes the alias to "x"; the two-argument call in
			// LoadDianavLoc resolves to this one.
			return InitializeXMLNSManager( ref nsMgr, node, "x" );

		}//*****************************************

		//********************************************
		private bool LoadDianavLoc( string strFileName )
		{

			// Paths are data path, a backslash and the file name, with the schema always taken
			// from the same folder; e.g. data path C:\Data and file DianavLoc.xml give
			// C:\Data\DianavLoc.xml, checked against C:\Data\Dianavloc_schema.xsd.
			bool bRetVal = false;

			//******************************
			if( ReadAndValidateXML( _strDataPath + "\\" + strFileName, _strDataPath + "\\Dianavloc_schema.xsd", ref _DianavLoc ) )
			{
				// _DianavLoc now holds only the document just loaded, replacing any earlier one;
				// only the merged tables keep data from earlier files.
				_NameSpaceMgr = new XmlNamespaceManager( _DianavLoc.NameTable );
				//--------------
				InitializeXMLNSManager( ref _NameSpaceMgr, _DianavLoc.DocumentElement );
				//--------------
				CreateHashtable( _DianavLoc );
				// A file that fails to open or validate adds nothing and returns false; the
				// constructor ignores this result for additional files.
				bRetVal = true;
			}

			return bRetVal;

		}//*****************************************

		//************************
		private void CreateHashtable( XmlDocument xmlDianavLoc )
		{
			// Only direct LANG children of the root are read; other elements and non-element nodes
			// such as comments are skipped.
			XmlElement		xmlLang;
			Hashtable		htLangTable;
			string			strLangID;

			foreach( XmlNode xmlNode in xmlDianavLoc.DocumentElement.ChildNodes )
			{
				xmlLang = xmlNode as XmlElement;

				if( xmlLang != null )
				{
					if( xmlLang.Name == _cstrLangElementName )
					{
						//----------------------
						htLangTable = null;
						strLangID	= xmlLang.GetAttribute( _cstrLangIDAttributetName, "" );

						// A language already seen in an earlier element or file reuses its table,
						// so LANG blocks with the same ID merge.
						if( _LanguageList.Contains( strLangID ) )
							htLangTable = _LanguageList[ strLangID ] as Hashtable;
						else
						{
							htLangTable = new Hashtable();
							_LanguageList.Add( strLangID, htLangTable );
						}//if-else( _LanguageList.Contains( strLangID ) )
	
						ReadLanguage( xmlLang, htLangTable );
						//----------------------
					}//if( xmlLang.Name == _cstrLangElementName )
				}//if( xmlLang != null )
			}//foreach( XmlNode xmlNode in xmlDianavLoc.DocumentElement.ChildNodes )

		}//*****************************************

		//************************
		private void ReadLanguage( XmlElement xmlLang, Hashtable htLang )
		{
			// Handles the children of one LANG element: SCOPE elements merge into per-scope
			// tables, HELPFILE elements feed the internal help-file scope, and anything else is
			// ignored.
			XmlElement		xmlScope;
			Hashtable		htScopeTable;
			string			strScopeID;
			ParamDataSimple	pParam;

			foreach( XmlNode xmlNode in xmlLang )
			{
				xmlScope = xmlNode as XmlElement;

				if( xmlScope != null )
				{
					htScopeTable = null;

					if( xmlScope.Name == _cstrScopeElementName )
					{
						//--------
						strScopeID = xmlScope.GetAttribute( _cstrScopeIDAttributetName, "" );
						//----------------------
						if( htLang.Contains( strScopeID ) )
							htScopeTable = htLang[ strScopeID ] as Hashtable;
						else
						{
							htScopeTable = new Hashtable();
							htLang.Add( strScopeID, htScopeTable );
						}//if-else( htLang.Contains( strScopeID ) )
	
						ReadScope( xmlScope, htScopeTable );
						//----------------------
					}//if( xmlScope.Name == _cstrScopeElementName )
					else
						if( xmlScope.Name == _cstrHelpFileElementName )
						{
							//we need to add The file reference String and the anchors String as parammeters from Scope
							//_cstrInternalHelpFileParameters
							if( !htLang.Contains( _cstrInternalHelpFileParameters ) )
							{
								// The internal scope is created on the first HELPFILE and reused
								// afterwards, and it sits beside the real scopes in the same
								// language table.
								htScopeTable = new Hashtable();
								htLang.Add( _cstrInternalHelpFileParameters, htScopeTable );
							}//if( !htLang.Contains( _cstrInternalHelpFileParameters ) )
							else
							{
								htScopeTable = htLang[ _cstrInternalHelpFileParameters ] as Hashtable;
							}//if-else( !htLang.Contains( _cstrInternalHelpFileParameters ) )
								
							//-----------
							//File reference...
							pParam = new ParamDataSimple( _cstrInternalParamHelpFileFRef );
							// The FREF text is stored as the parameter's label with a null DD
							// string, so help-file data is read through the same label path as any
							// parameter.
							pParam.AddLabel( xmlScope.GetAttribute( _cstrFREFAttribute, "" ), null );
							// As with parameters, the first HELPFILE of a language, from an earlier
							// element or file, is kept.
							if( !htScopeTable.Contains( _cstrInternalParamHelpFileFRef ) )
								htScopeTable.Add( _cstrInternalParamHelpFileFRef, pParam );
							//-----------
							//Anchors...
							pParam = new ParamDataSimple( _cstrInternalParamHelpFileAnchors );
							pParam.AddLabel( xmlScope.GetAttribute( _cstrAnchorAttibute, "" ), null );
							if( !htScopeTable.Contains( _cstrInternalParamHelpFileAnchors ) )
								htScopeTable.Add( _cstrInternalParamHelpFileAnchors, pParam );

						}//else if( xmlScope.Name == _cstrHelpFileElementName )
			
				}//if( xmlScope != null )
			}//foreach( XmlNode xmlNode in xmlLang )

		}//*****************************************

		//************************
		private void ReadScope( XmlElement xmlScope, Hashtable htScope )
		{
			// Each child element named ID, the parameter element here, becomes a parameter keyed
			// by its NAME attribute.
			XmlElement				xmlParam;
			string					strParameterID;
			ParamDataBase			pParam;

			foreach( XmlNode xmlNode in xmlScope )
			{
				xmlParam = xmlNode as XmlElement;

				if( xmlParam != null )
				{
					//----------------------
					if( xmlParam.Name == _cstrParamElementName )
					{
						pParam = null;
						//----------------------
						strParameterID = xmlParam.GetAttribute( _cstrParamIDAttributetName, "" );
						// The first definition wins: a NAME already in this scope, from this file
						// or an earlier one, is skipped without being parsed. For example, if
						// DianavLoc.xml and an additional file both define NAME="Speed" in scope
						// GLOBAL of language en, the entry from the main file stays.
						if( !htScope.Contains( strParameterID ) )
						{
							pParam = CreateParam( xmlParam );
							htScope.Add( strParameterID, pParam );
						}//if( !htScope.Contains( strParameterID ) )
						//----------------------
					}//if( xmlParam.Name == _cstrParamElementName )
				}//if( xmlParam != null )
			}//foreach( XmlNode xmlNode in xmlScope )
		}//*****************************************

		//************************
		private ParamDataBase CreateParam( XmlElement xmlParamElement )
		{
			// Starts as a ParamDataSimple named after the NAME attribute. It is replaced by a
			// ParamDataComplex as soon as an ENUM, LABEL or TOOLTIP child carries a non-empty
			// DDSTRING, and the swap happens before that child's data is added, so the item lands
			// in the complex object.
			ParamDataBase			retParam	= new ParamDataSimple( xmlParamElement.GetAttribute( _cstrParamIDAttributetName, "" ) );
			string					strDDString	= null;

			//***************
			foreach( XmlNode xmlNode in xmlParamElement )
			{
				XmlElement xmlParam = xmlNode as XmlElement;

				if( xmlParam != null )
				{
					switch( xmlParam.Name )
					{
						//*************************************
						case _cstrEnumElementName:
						{
							// strDDString is reassigned from each child's own attribute, so one
							// child's DDSTRING never decides the conversion for the next.
							strDDString = xmlParam.GetAttribute( _cstrDDStringAttributetName, "" );
							string strID		= xmlParam.GetAttribute( _cstrIDAttributetName, "" );
							string strLegend	= xmlParam.GetAttribute( _cstrLegendAttributetName, "" );

							if( strDDString != "" )
								ConvertToComplex( ref retParam );

							// Convert.ToInt64 reads the ID as a decimal integer, e.g. "3" becomes
							// 3. An empty or non-numeric ID throws FormatException, which nothing
							// in the loaders catches, so it leaves the constructor.
							retParam.AddEnumItem( Convert.ToInt64( strID ), xmlParam.InnerText, strDDString, strLegend );

							break;
						}//case _cstrEnumElementName:

						case _cstrLabelElementName:
						{
							strDDString = xmlParam.GetAttribute( _cstrDDStringAttributetName, "" );

							if( strDDString != "" )
								ConvertToComplex( ref retParam );

							// A LABEL without DDSTRING passes the empty string on, not null.
							retParam.AddLabel( xmlParam.InnerText, strDDString );

							break;
						}//case _cstrLabelElementName:

						case _cstrTooltipElementName:
						{
							strDDString = xmlParam.GetAttribute( _cstrDDStringAttributetName, "" );

							if( strDDString != "" )
								ConvertToComplex( ref retParam );

							retParam.AddTooltip( xmlParam.InnerText, strDDString );
							
							break;
						}//case _cstrTooltipElementName:

						case _cstrHelptopicElementName:
						{
							// Help topics take only the element text; a DDSTRING on them is not
							// read.
							retParam.AddHelpTopic( xmlParam.InnerText );
							break;
						}//case _cstrHelptopicElementName:

						// Unknown child elements are ignored.
						default: break;
					}//switch( xmlParam.Name )
				}//if( xmlParam != null )
			}//foreach( XmlNode xmlNode in xmlParamElement )

			return retParam;
		}//******************************

		//************************
		private ParamDataBase ConvertToComplex( ref ParamDataBase ParamData )
		{
			// Works through the ref argument: an object that is already complex is left as it is,
			// so repeated DDSTRING children convert only once. The return value just mirrors the
			// argument, and the callers here ignore it.
			if( !(ParamData is ParamDataComplex) )
				ParamData = new ParamDataComplex( ParamData as ParamDataSimple ); 

			return ParamData;
		}//*****************************************

		//********************************************
		#region IParamDataProvider Implementation
		//********************************************
		//********************************************
		public IParamData GetParameterData( string bstrLanguageId, string bstrScope, string bstrParameter )
		{
			// An exact three-level lookup with no fallback to another language or scope; it
			// returns null if the language, the scope or the parameter is missing. Passing the
			// internal help-file scope key reaches the HELPFILE parameters.
			ParamDataBase	pRetVal = null;

			if( _LanguageList.Contains( bstrLanguageId ) )
			{
				Hashtable htLang = _LanguageList[ bstrLanguageId ] as Hashtable;

				if( htLang.Contains( bstrScope ) )
				{
					Hashtable htScope = htLang[ bstrScope ] as Hashtable;

					if( htScope.Contains( bstrParameter ) )
						pRetVal = htScope[ bstrParameter ] as ParamDataBase;
				}

			}//if( _LanguageList.Contains( bstrLanguageId ) )

			return pRetVal;
		}//*****************************************

		//********************************************
		#endregion
		//********************************************
		//********************************************
	}//public class DianavLocExposer : IParamDataProvider
}//namespace  ZenbeFen.SDKModule.LabelModule
