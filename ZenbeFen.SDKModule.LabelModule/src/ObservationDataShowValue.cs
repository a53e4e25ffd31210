/*
 * Pushes the raw observed value of a parameter as text, with no lookup. The base gets an empty
 * language, stored as null, and the global scope. The last value is cached so a language change
 * can push it again unchanged.
 */
namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataShowValue : ObservationDataBase
	{
    public ObservationDataShowValue(string bstrParameter, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
      : base("", "GLOBAL", bstrParameter, "en", enAccessType, lInHandle, lOutHandle)
    {
    }

    protected override void OnInitialized()
    {
      StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, _ciValueHandle);
    }

    protected override void OnRelease()
    {
      StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE);
      _strLastValue = null;
    }

    internal override void OnLanguageChange(string strNewLangId)
    {
      if (null != _strLastValue)
        ModData.Callback.Update(HandleUpdate, _strLastValue);
    }

    public override void Update(int hObserver, object varNewValue)
    {
      // ToString is called on the observed value; the cached copy is cleared on release.
      _strLastValue = varNewValue.ToString();
      ModData.Callback.Update(HandleUpdate, _strLastValue);
    }

    private const int _ciValueHandle  = 0;
    private string  _strLastValue     = null;
	}
}
