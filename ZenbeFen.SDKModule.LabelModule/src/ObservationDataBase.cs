/*
 * Base for objects that watch one SDK parameter and keep its IParamData, found through a language
 * and scope fallback. Initialize stores the module data, parameter provider and SDK manager,
 * resolves ParameterData and then calls OnInitialized. Release calls OnRelease, detaches every
 * observer still recorded and drops the stored references. Subclasses call StartObservation and
 * StopObservation to attach this object as the SDK callback, and changes arrive through Update.
 * OnLanguageChange re-resolves the data and raises OnParamDataChange only when the provider
 * returns a different object.
 */
using System;
using System.Collections;
using SDKTYPELIBLib;
using ZenbeFen.SDKModule;

namespace ZenbeFen.SDKModule.LabelModule
{
  public abstract class ObservationDataBase : ISDKObserverCallback
  {
    /// <summary>
    /// A null or empty language id is stored as null, meaning the object follows the current
    /// language: OnLanguageChange refreshes only while this is null, and GetParamData substitutes
    /// the language given here. An empty scope also becomes null, which GetParamData turns into the
    /// global scope name.
    /// </summary>
    public ObservationDataBase(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, enumSDKAccessType enAccessType, int lUpdateHandle, int lOutHandle)
    {
      if ((null != bstrLanguageId) && 0 < bstrLanguageId.Length)
        _bstrLanguageId = bstrLanguageId;
      else
        _bstrLanguageId = null;

      if ((null == bstrScope) || (0 == bstrScope.Length))
        _bstrScope = null;
      else
        _bstrScope = bstrScope;

      _bstrParameter      = bstrParameter;

      _bstrCurrentLangId  = strCurrentLanguage;
      _enAccessType       = enAccessType;
      _lUpdateHandle      = lUpdateHandle;
      _lOutHandle         = lOutHandle;
    }

    /// <summary>
    /// The services are stored before GetParamData runs because it reads the provider;
    /// OnInitialized runs last, so subclasses already see ParameterData when they start observing.
    /// </summary>
    internal void Initialize(ModuleData pModuleData, IParamDataProvider pParamDataProvider, ISDKManager pSDKManager)
    {
      _pModuleData        = pModuleData;
      _ParamDataProvider  = pParamDataProvider;
      _SDKManager         = pSDKManager;

      _ParamData          = GetParamData(_bstrLanguageId, _bstrScope, _bstrParameter);

      OnInitialized();
    }

    internal void Release()
    {
      // OnRelease runs while the SDK manager and parameter data are still set, so subclass hooks
      // can stop their own observations; any exception from it is swallowed and the rest of the
      // cleanup still runs.
      try
      {
        OnRelease();
      }
      catch
      {
      }

      // stop all active observations
      Hashtable   htCopy   = null;

			lock (this)
			{
				if (null != _ActiveObservers)
				{
					// The table is copied and reset under the lock, and Disable and Detach then
					// run on the copy outside it.
					htCopy = _ActiveObservers.Clone() as Hashtable;
					_ActiveObservers.Clear();
					_ActiveObservers = null;
				}
			}

			if (null != htCopy)
			{
				SDKObserveData  ObserverData;

				foreach (DictionaryEntry  entry in htCopy)
				{
					ObserverData = entry.Value as SDKObserveData;
					if (null != ObserverData)
						try
						{
							ObserverData.Observer.Disable(ObserverData.ObserverHandle);
							ObserverData.Observer.Detach(ObserverData.ObserverHandle);

							ObserverData.Release();
						}
						catch
						{
						}
				}
			}

      _ParamDataProvider  = null;
      _pModuleData        = null;
      _SDKManager         = null;
      _ParamData          = null;
    }

    /// <summary>
    /// Returns true only when a new observer was attached and enabled. It returns false when this
    /// attribute type is already recorded, when the SDK yields no object id, object observer or
    /// attribute observer, or when any call throws. Subclasses compare the first argument of Update
    /// with the hObserver they pass here.
    /// </summary>
    protected bool StartObservation(enumSDKStdAttributeObserver enObserverType, int hObserver)
    {
      bool  bResult = false;

      bool bFlag;
			lock (this)
			{
				bFlag = (null == _ActiveObservers) || (false == _ActiveObservers.Contains(enObserverType));
			}

			if (bFlag)
        // observation not started -> start it
        try
        {
          // get object ID
          ISDKDDObjectID  pObjectId = _SDKManager.GetObjectID(_enAccessType, _bstrParameter);
          if (null != pObjectId)
          {
            // get the object's property observer
            ISDKObjectObserver  pObjectObserver = _SDKManager.GetObjectObserver(pObjectId);
            if (null != pObjectObserver)
            {
              // get the appropriate observer
              ISDKObserver  pObserver = pObjectObserver.GetStdAttributeObserver(enObserverType);
              if (null != pObserver)
              {
                // attach the observer
                int hObserverHandle = pObserver.Attach(hObserver, this);

								lock (this)
								{
									if (null == _ActiveObservers)
										_ActiveObservers = new Hashtable();

									// The entry is recorded before Enable, so if Enable throws the
									// observer stays in the table for StopObservation or Release
									// to detach, while this method returns false.
									_ActiveObservers.Add(enObserverType, new SDKObserveData(pObserver, hObserverHandle));
								}

                // start observation
                pObserver.Enable(hObserverHandle);

                bResult = true;
              }
            }
          }
        }
        catch
        {
        }

      return bResult;
    }

    /// <summary>
    /// Returns true only if an entry existed and Disable and Detach succeeded; a type that was
    /// never started returns false with no SDK call.
    /// </summary>
    protected bool StopObservation(enumSDKStdAttributeObserver enObserverType)
    {
      bool              bResult = false;
      SDKObserveData    od      = null;

			lock (this)
			{
				if (null != _ActiveObservers)
				{
					if (_ActiveObservers.Contains(enObserverType))
					{
						od = _ActiveObservers[enObserverType] as SDKObserveData;
						_ActiveObservers.Remove(enObserverType);
					}
				}
			}

			if (null != od)
				try
				{
					od.Observer.Disable(od.ObserverHandle);
					od.Observer.Detach(od.ObserverHandle);

					od.Release();

					bResult = true;
				}
				catch
				{
				}

			return bResult;
    }

    protected virtual void OnParamDataChange(IParamData pParamData)
    {
    }

    /// <summary>
    /// Example: language "de", scope "S" tries (de,S), then (de,GLOBAL), (en,S) and (en,GLOBAL),
    /// skipping any step that would repeat an earlier lookup. Returns null if every lookup fails.
    /// </summary>
    protected virtual IParamData GetParamData(string bstrLanguageId, string bstrScope, string bstrParameter)
    {
      if(null == bstrLanguageId)
        bstrLanguageId = _bstrCurrentLangId;

      if(null == bstrScope)
        bstrScope = _cstrGlobalScopeName;

      IParamData  pParamData = _ParamDataProvider.GetParameterData(bstrLanguageId, bstrScope, bstrParameter);

      if (_bFallbackStrategy && (null == pParamData))
      {
        // try to get the parameter data with the global scope name
        if(bstrScope != _cstrGlobalScopeName)
          pParamData = _ParamDataProvider.GetParameterData(bstrLanguageId, _cstrGlobalScopeName, bstrParameter);

        // try to get the parameter data with the default language id
        if (null == pParamData && bstrLanguageId != _cstrDefaultLanguageName)
          pParamData = _ParamDataProvider.GetParameterData(_cstrDefaultLanguageName, bstrScope, bstrParameter);

        // try to get the default parameter data with the default language id
        if (null == pParamData && bstrLanguageId != _cstrDefaultLanguageName && bstrScope != _cstrGlobalScopeName)
          pParamData = _ParamDataProvider.GetParameterData(_cstrDefaultLanguageName, _cstrGlobalScopeName, bstrParameter);
      }

      return pParamData;
    }

    protected virtual void OnInitialized()
    {
    }

    protected virtual void OnRelease()
    {
    }

    internal virtual void OnLanguageChange(string strNewLangId)
    {
      if(null == _bstrLanguageId)
        RefreshParamData(strNewLangId, _bstrScope, _bstrParameter);
    }

    internal virtual void RefreshParamData(string bstrLanguageId, string bstrScope, string bstrParameter)
    {
      IParamData  pNewParamData = GetParamData(bstrLanguageId, bstrScope, bstrParameter);

      // Reference comparison: a refresh that returns the same instance raises no
      // OnParamDataChange.
      if (pNewParamData != _ParamData)
      {
        _ParamData = pNewParamData;
        OnParamDataChange(_ParamData);
      }
    }

    public virtual void Update(int hObserver, object varNewValue)
    {
    }

    public ModuleData ModData
    {
      get { return _pModuleData; }
    }

    public IParamDataProvider ParamDataProvider
    {
      get { return _ParamDataProvider; }
    }

    public ISDKManager SDKManager
    {
      get { return _SDKManager; }
    }

    public enumSDKAccessType AccessType
    {
      get { return _enAccessType; }
    }

    public string ParameterName
    {
      get { return _bstrParameter; }
    }

    public string LanguageId
    {
      get { return _bstrLanguageId; }
    }

    public string Scope
    {
      get { return _bstrScope; }
    }

    public int HandleUpdate
    {
      get { return _lUpdateHandle; }
    }

    public int HandleOut
    {
      get { return _lOutHandle; }
    }

    public IParamData ParameterData
    {
      get { return _ParamData; }
    }

    private ModuleData                _pModuleData        = null;
    private ISDKManager							_SDKManager					= null;
    IParamDataProvider                _ParamDataProvider  = null;
    private IParamData                _ParamData          = null;
 
    private string                    _bstrParameter      = null;
    private enumSDKAccessType         _enAccessType       = 0;
    private string                    _bstrLanguageId     = null;
    private string                    _bstrScope          = null;
    private string                    _bstrCurrentLangId  = null;
    private int                       _lUpdateHandle      = -1;
    private int                       _lOutHandle         = -1;

    /// <summary>
    /// Maps an enumSDKStdAttributeObserver value to its SDKObserveData, so there is at most one
    /// observation per attribute type; created on the first attach, set to null by Release and
    /// guarded by lock(this).
    /// </summary>
    private Hashtable                 _ActiveObservers    = null;

    private string        _cstrGlobalScopeName        = "GLOBAL";
    private string        _cstrDefaultLanguageName    = "en";
    private bool          _bFallbackStrategy          = true;
  }
}
