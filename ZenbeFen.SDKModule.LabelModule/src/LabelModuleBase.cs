/*
 * Serves localized labels, tooltips, enum lists and help data to client modules over COM. A client
 * first calls Attach to get a module handle, then opens observations with the Start*Observation
 * methods. Each of these checks the handle and parameter, asks a virtual factory for an
 * observation object, initializes it with the module's data, the shared DianavLocExposer and the
 * SDK manager, and stores it under a new observation handle. StopObservation and Detach remove
 * observations, a language change is passed to every live observation, and OnRelease tears
 * everything down. OnInitialized must run before any observation starts, because the existence
 * checks read the exposer it creates.
 */
using System;
using System.Collections ;
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using SDKTYPELIBLib;


namespace ZenbeFen.SDKModule.LabelModule
{
	//********************************************
	/// <summary>
	/// Generic DataPortal Label Module.
	/// </summary>
	[ComVisible(true)]
	public class LabelModuleBase : CWBaseSDKControl, ISDKLabelModule2
	{
		//************************
		private const string _cstrDefaultLanguage				= "en";
		/// <summary>
		/// Fallback scope in ParameterExists; together with en it is the only language and scope
		/// pair checked there when the given scope has no entry.
		/// </summary>
		private const string _cstrDefaultScope					= "GLOBAL";
		/// <summary>
		/// Name of the init parameter that lists extra label files, separated by ',' or '+'.
		/// </summary>
		private const string _cstrAdditionalDianavLocFiles		= "AdditionalFiles";

		//************************
		private Hashtable _AttachedModules;
		/// <summary>
		/// Observation handle to ObservationDataBase for every live observation of every attached
		/// module; StopObservation removes the entries.
		/// </summary>
		private Hashtable _ObservedObjects;
		//************************
		private int				_LastModuleIndex	= 0;
		/// <summary>
		/// Last observation handle given out; only GetNextHandle changes it.
		/// </summary>
		private int				_LastVariableIndex	= 0;
		//************************
		private DianavLocExposer	_DianavLoc;
		//***************************************************
		internal DianavLocExposer DianavLoc
		{
			// The exposer shared by all observations; it is null before OnInitialized and after
			// OnRelease.
			get{ return _DianavLoc; }
		}//********************
		//***************************************************
		internal string CurrentLanguage
		{
			// Exposes the base class's CurrentLanguageID to other types in this assembly.
			get{ return this.CurrentLanguageID; }
		}//********************
		//********************************************
		public LabelModuleBase() : base( false )
		{
			//***********
			// instantiate attached modules...
			_AttachedModules = new Hashtable();
			//***********
			// instantiate Observation Objects...
			_ObservedObjects = new Hashtable();
			//***********

		}//*****************************************

		//********************************************
		protected override void OnInitialized()
		{
			// Stays null when the init parameter is missing or empty, and the exposer then loads
			// only the main file.
			string[] strFiles = null;

			// For example, "A.xml,B.xml+C.xml" gives three names, each loaded from the data path
			// after the main file; Split keeps spaces, so "A.xml, B.xml" yields " B.xml".
			string strAdditionalDianavLocFiles = this.GetInitParameter( _cstrAdditionalDianavLocFiles );
			//-------------------
			if( strAdditionalDianavLocFiles != null && strAdditionalDianavLocFiles.Length > 0 )
				strFiles = strAdditionalDianavLocFiles.Split( new char[] {',', '+'} );
			//--------------
			_DianavLoc = new DianavLocExposer( this.SDKManager.DDInformation.DataPath, strFiles );
			//--------------

			base.OnInitialized(); 
		}//*****************************************

		//********************************************
		protected override void OnRelease()
		{
			///*******************************
			///detach all attached modules
			Hashtable attachedModulesClone = (Hashtable)_AttachedModules.Clone();
			//------------------
			ModuleData attachedModule;
			// Iterates a clone, so a ReleaseLabelModule callback that calls Detach and removes an
			// entry from _AttachedModules cannot break the enumeration.
			foreach( System.Collections.DictionaryEntry attachedModuleEntry in attachedModulesClone )
			{
				attachedModule = attachedModuleEntry.Value as ModuleData;
				//------------------------
				if( attachedModule != null )
				{
					//Release Module first...
					attachedModule.Callback.ReleaseLabelModule();
				}//if( attachedModule != null)

			}//foreach( DictionaryEntry attachedModuleEntry in attachedModulesClone )
			//------------------
			_AttachedModules.Clear();
			// Teardown order is module callbacks, then observations, then the exposer, which goes
			// last because every observation was initialized with it.
			_AttachedModules = null;

			///*******************************
			///stop observing all observed objects
			Hashtable observedObjectsClone = (Hashtable)_ObservedObjects.Clone();
			//------------------
			ObservationDataBase observedObject;
			// Iterates a clone again, because StopObservation removes each entry from
			// _ObservedObjects while the loop runs.
			foreach( DictionaryEntry observedObjectEntry in observedObjectsClone )
			{
				observedObject = observedObjectEntry.Value as ObservationDataBase;
				//------------------------
				if( observedObject != null )
					StopObservation( observedObject.HandleOut );
  
			}//foreach( DictionaryEntry observedObjectEntry in observedObjectsClone )
			//------------------
			_ObservedObjects.Clear();
			_ObservedObjects = null;
			///*******************************

			_DianavLoc.Release();
			_DianavLoc = null;

		}//*****************************************

		//***************************************************
		protected override void OnLangIDChange( string strNewLangID )
		{
			// Iterates the live table rather than a clone, so OnLanguageChange must not start or
			// stop observations on this module, or the Hashtable enumerator throws.
			ObservationDataBase observedVrbl;
			foreach( DictionaryEntry observedVrblEntry in _ObservedObjects )
			{
				observedVrbl = observedVrblEntry.Value as ObservationDataBase;
				//------------------------
				if( observedVrbl != null )
					observedVrbl.OnLanguageChange( strNewLangID );

			}//foreach( DictionaryEntry observedVrblEntry in _ObservedObjects )

		}//*******************************************

		#region ISDKLabelModule2 Members

		//********************************************
		public int Attach( SDKTYPELIBLib.ISDKLabelModuleCB pLabelModuleCB, string bstrModuleName )
		{
			//--------

			_LastModuleIndex++;
			// Module handles count up from 1 and are not reused within this instance, so 0 is
			// never a valid module handle.
			_AttachedModules.Add( _LastModuleIndex, new ModuleData( pLabelModuleCB, _LastModuleIndex ) );

			//---------

			return _LastModuleIndex;
		}//*****************************************

		//********************************************
		public void Detach( int hModuleHandle )
		{
			// An unknown handle is ignored.
			if( _AttachedModules.Contains( hModuleHandle ) )
			{
				ModuleData	attachedModule		= _AttachedModules[ hModuleHandle ] as ModuleData;
				// The callback is cleared before the entry is removed, so the ModuleData that this
				// module's observations still reference no longer points at the client.
				attachedModule.Callback			= null;
				_AttachedModules.Remove( hModuleHandle );

				// dispatch release observation...
				Hashtable	observedObjectsClone= (Hashtable)_ObservedObjects.Clone();
				//------------------
				ObservationDataBase		observedObject;
				// Stops only the observations whose ModuleData handle matches; a clone is iterated
				// because StopObservation removes entries.
				foreach( DictionaryEntry observedObjectEntry in observedObjectsClone )
				{
					observedObject = observedObjectEntry.Value as ObservationDataBase;
					//------------------------
					if( observedObject != null )
						if( observedObject.ModData.ModuleHandle == hModuleHandle )
							StopObservation( observedObject.HandleOut );
				}//foreach( DictionaryEntry observedObjectEntry in observedObjectsClone )
				//------------------
				observedObjectsClone.Clear();
				observedObjectsClone = null;
			}

		}//*****************************************

		//********************************************
		public int StartLabelObservation( int hModuleHandle, enumSDKAccessType enAccessType, 
											string bstrParameter, string bstrLanguageId, string bstrScope, 
												int lHandle, out int lObservationHandle )
		{
			// Return codes shared by all Start*Observation methods: 0 with a new handle on
			// success; -1 with handle 0 when the module is not attached or the parameter is null
			// or empty; -2 with handle -1 when the factory returns null because the parameter is
			// unknown.
			int iRetVal = -1;
			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
					bstrParameter != null &&
						bstrParameter.Length > 0 )
			{
				// The handle is taken before the factory runs and is spent even if the factory
				// returns null; e.g. after handles 1 and 2, a failed start uses 3 and the next
				// successful one gets 4.
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetLabelObservationObject( hModuleHandle, 
																					enAccessType, 
																					bstrParameter, 
																					bstrLanguageId, 
																					bstrScope, 
																					lHandle, 
																					lObservationHandle );
				//-------------------------------
    			if( observedVariable != null )
				{
					// Initialize receives the module's ModuleData, which Detach later compares to
					// find this module's observations.
					observedVariable.Initialize( _AttachedModules[ hModuleHandle ] as ModuleData, 
													_DianavLoc, 
														this.SDKManager );
					// Keyed by the handle returned to the caller, so StopObservation can find the
					// entry even when another observation started in between.
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public int StartTooltipObservation( int hModuleHandle, enumSDKAccessType enAccessType, 
												string bstrParameter, string bstrLanguageId, string bstrScope, 
													int lHandle, out int lObservationHandle )
		{
			// Same flow and return codes as StartLabelObservation, using the tooltip factory.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
				bstrParameter != null &&
				bstrParameter.Length > 0 )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetTooltipObservationObject( hModuleHandle, 
																					enAccessType, 
																					bstrParameter, 
																					bstrLanguageId, 
																					bstrScope, 
																					lHandle, 
																					lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public int StartEnumListObservation ( int hModuleHandle, enumSDKAccessType enAccessType, 
												string bstrParameter, string bstrLanguageId, string bstrScope, 
													int lHandle, out int lObservationHandle )
		{
			// Same flow and return codes as StartLabelObservation, using the enum list factory.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
				bstrParameter != null &&
				bstrParameter.Length > 0 )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetEnumListObservationObject( hModuleHandle, 
																					enAccessType, 
																					bstrParameter, 
																					bstrLanguageId, 
																					bstrScope, 
																					lHandle, 
																					lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public int StartEnumItemObservation	( int hModuleHandle, enumSDKAccessType enAccessType, 
												string bstrParameter, int iItemIndex, 
													string bstrLanguageId, string bstrScope, 
														int lHandle, out int lObservationHandle )
		{
			// Same flow and return codes as StartLabelObservation; iItemIndex is passed to the
			// factory, which takes it as a long.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
				bstrParameter != null &&
				bstrParameter.Length > 0 )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetEnumItemObservationObject( hModuleHandle, 
																					enAccessType, 
																					bstrParameter, 
																					iItemIndex, 
																					bstrLanguageId, 
																					bstrScope, 
																					lHandle, 
																					lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public void StopObservation( int lObservationHandle )
		{
			// Unknown or already stopped handles are ignored; the entry is removed before Release,
			// so the table never holds a released observation.
			if( _ObservedObjects.Contains( lObservationHandle ) )
			{
				ObservationDataBase observedVariable = _ObservedObjects[ lObservationHandle ] as ObservationDataBase;
				_ObservedObjects.Remove( lObservationHandle );
				observedVariable.Release();
			}//if( _ObservedObjects.Contains( lObservationHandle ) )

		}//*****************************************

		//********************************************
		public int  StartHelpTopicObservation	( int hModuleHandle, enumSDKAccessType enAccessType,
													string bstrParameter, string bstrLanguageId, string bstrScope, 
														int lHandle, out int lObservationHandle )
		{
			// Same flow and return codes as StartLabelObservation, using the help topic factory.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
				bstrParameter != null &&
				bstrParameter.Length > 0 )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetHelpTopicObservationObject( hModuleHandle, 
																					enAccessType, 
																					bstrParameter, 
																					bstrLanguageId, 
																					bstrScope, 
																					lHandle, 
																					lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public int  StartValidEnumListObservation( int hModuleHandle, enumSDKAccessType enAccessType, 
													string bstrParameter, string bstrLanguageId, string bstrScope, 
														bool bUseLegends,int lHandle, out int lObservationHandle )
		{
			// Same flow and return codes as StartLabelObservation, using the valid enum list
			// factory.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
				bstrParameter != null &&
				bstrParameter.Length > 0 )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetValidEnumListObservationObject( hModuleHandle, 
																							enAccessType, 
																							bstrParameter, 
																							bstrLanguageId, 
																							bstrScope, 
																							lHandle, 
																							lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public int StartHelpFileObservation ( int hModuleHandle, 
												string bstrLanguageId, 
													int lHandle, out int lObservationHandle )
		{
			// Needs only an attached module, with no parameter check; in this class the factory
			// never returns null, so -2 can come only from an override.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetHelpFileObservationObject( hModuleHandle, 
					bstrLanguageId, 
					lHandle, 
					lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//********************************************
		public int  StartCurrentEnumItemObservation( int hModuleHandle, enumSDKAccessType enAccessType, 
														string bstrParameter, string bstrLanguageId, string bstrScope, 
															bool bUseLegends,int lHandle, out int lObservationHandle )
		{
			// Same flow and return codes as StartLabelObservation, using the current enum item
			// factory.
			int iRetVal = -1;

			lObservationHandle = 0;

			//-------------------
			if( _AttachedModules.Contains( hModuleHandle ) && 
				bstrParameter != null &&
				bstrParameter.Length > 0 )
			{
				lObservationHandle = GetNextHandle();

				ObservationDataBase observedVariable = GetCurrentEnumItemObservationObject( hModuleHandle, 
																							enAccessType, 
																							bstrParameter, 
																							bstrLanguageId, 
																							bstrScope, 
																							lHandle, 
																							lObservationHandle );
				//-------------------------------
				if( observedVariable != null )
				{
					observedVariable.Initialize(_AttachedModules[ hModuleHandle ] as ModuleData, 
						_DianavLoc, 
						this.SDKManager );
					_ObservedObjects.Add( lObservationHandle, observedVariable );
					iRetVal = 0;
				}//if( observedVariable != null )
				else
				{
					lObservationHandle = -1;
					iRetVal = -2;
				}//if-else( observedVariable != null )
			}

			return iRetVal;
		}//*****************************************

		//***************************************************
		public virtual ObservationDataBase GetLabelObservationObject( int hModuleHandle, enumSDKAccessType enAccessType, 
																			string bstrParameter, 
																				string bstrLanguageId, string bstrScope, 
																					int lInHandle, int lOutHandle )
		{
			// Virtual factory hooks that subclasses can override. Each returns null when
			// ParameterExists fails, which the Start method reports as -2, and passes the
			// observation both the requested language ID and the module's current language ID.
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataLabel( bstrLanguageId, bstrScope, bstrParameter, 
														this.CurrentLanguageID,
														enAccessType, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetTooltipObservationObject( int hModuleHandle, enumSDKAccessType enAccessType, 
																			string bstrParameter, 
																				string bstrLanguageId, string bstrScope, 
																					int lInHandle, int lOutHandle )
		{
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataTooltip( bstrLanguageId, bstrScope, bstrParameter, 
															this.CurrentLanguageID,
															enAccessType, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetEnumItemObservationObject( int hModuleHandle, enumSDKAccessType enAccessType, 
																			string bstrParameter, long lItemIndex, 
																				string bstrLanguageId, string bstrScope, 
																					int lInHandle, int lOutHandle )
		{
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataEnumItem( bstrLanguageId, bstrScope, bstrParameter, 
															this.CurrentLanguageID,
															enAccessType, lItemIndex, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetEnumListObservationObject( int hModuleHandle, enumSDKAccessType enAccessType, 
																			string bstrParameter, 
																				string bstrLanguageId, string bstrScope, 
																					int lInHandle, int lOutHandle )
		{
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataEnumList( bstrLanguageId, bstrScope, bstrParameter, 
															this.CurrentLanguageID,
															enAccessType, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetHelpTopicObservationObject  ( int hModuleHandle, 
																			enumSDKAccessType enAccessType, 
																			string bstrParameter, 
																				string bstrLanguageId, string bstrScope, 
																					int lInHandle, int lOutHandle )
		{
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataHelpTopic( bstrLanguageId, bstrScope, bstrParameter, 
															this.CurrentLanguageID,
															enAccessType, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetValidEnumListObservationObject( int hModuleHandle, 
																				enumSDKAccessType enAccessType, 
																				string bstrParameter, 
																				string bstrLanguageId, string bstrScope, 
																				int lInHandle, int lOutHandle )
		{
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataValidEnumList( bstrLanguageId, bstrScope, bstrParameter, 
																this.CurrentLanguageID,
																enAccessType, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetHelpFileObservationObject ( int hModuleHandle, 
																				string bstrLanguageId, 
																				int lInHandle, int lOutHandle )
		{
			// Reads the help-file FREF through a label observation on the internal help-file
			// scope, always with read access. No ParameterExists check is made here.
			return new ObservationDataLabel( bstrLanguageId, DianavLocExposer._cstrInternalHelpFileParameters, DianavLocExposer._cstrInternalParamHelpFileFRef, 
											this.CurrentLanguageID,
											enumSDKAccessType.SDKACCESSTYPE_READ, lInHandle, lOutHandle );
		}//*******************************************

		//***************************************************
		public virtual ObservationDataBase GetCurrentEnumItemObservationObject( int hModuleHandle, enumSDKAccessType enAccessType, 
																					string bstrParameter, 
																						string bstrLanguageId, string bstrScope, 
																							int lInHandle, int lOutHandle )
		{
			ObservationDataBase retObserv = null;

			if( ParameterExists( bstrScope, bstrParameter ) )
				retObserv = new ObservationDataCurrentEnumItem( bstrLanguageId, bstrScope, bstrParameter, 
																	this.CurrentLanguageID,
																	enAccessType, lInHandle, lOutHandle );
			return retObserv;
		}//*******************************************
		#endregion

		//********************************************
		private int GetNextHandle()
		{
			int retVal;
			// The lock makes the increment and the read one step, so two threads starting
			// observations at once cannot get the same handle. Handles start at 1, which keeps 0
			// and -1 free for the failure results of the Start methods.
			lock( this )
			{
				_LastVariableIndex++;
				retVal = _LastVariableIndex;
			}

			return retVal;
		}//*******************************************

		//*******************************************
		protected bool ParameterExists( string strScope, string strParameter )
		{
			// Existence is decided only from the en tables, whatever language the client asked
			// for.
			bool retVal = false;

			// A named scope other than GLOBAL is tried first, then GLOBAL. For example, scope
			// MOTOR and parameter Speed check en/MOTOR/Speed, then en/GLOBAL/Speed, while a null,
			// empty or GLOBAL scope goes straight to en/GLOBAL/Speed.
			if( strScope != null && strScope.Length > 0 )
				if( _cstrDefaultScope != strScope )
					if( _DianavLoc.GetParameterData( _cstrDefaultLanguage, strScope, strParameter ) != null )
						retVal = true;
			if( !retVal )
			{
				if( _DianavLoc.GetParameterData( _cstrDefaultLanguage, _cstrDefaultScope, strParameter ) != null )
					retVal = true;
			}

			return retVal;
		}//*******************************************

	}//public class LabelModuleBase
}//namespace ZenbeFen.SDKModule.LabelModule
