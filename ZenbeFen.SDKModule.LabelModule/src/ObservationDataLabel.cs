/*
 * Pushes the parameter's label. If the label depends on a DD string, the label attribute is
 * observed and each received value is used as that DD string; otherwise the observation is stopped
 * and the label for the empty DD string is pushed.
 */
namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataLabel : ObservationDataBase
	{
    public ObservationDataLabel(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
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

    private void UpdateData()
    {
      if (null != ParameterData)
      {
        // A null _strLastDDString means no value has arrived, so observation starts; afterwards
        // the cached DD string is reused.
        if (ParameterData.IsLabelConditional())
        {
          // start observation of label
          if (null == _strLastDDString)
            StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_LABEL, _ciLabelRefHandle);
          else
            ModData.Callback.Update(HandleUpdate, ParameterData.GetLabel(_strLastDDString));
        }
        else
        {
          // stop observation of label
          StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_LABEL);

          _strLastDDString = null;
          ModData.Callback.Update(HandleUpdate, ParameterData.GetLabel(""));
        }
      }
    }

    public override void Update(int hObserver, object varNewValue)
    {
      // The cast needs the observed value to be a string or null.
      _strLastDDString = (string) varNewValue;
      ModData.Callback.Update(HandleUpdate, ParameterData.GetLabel(_strLastDDString));
    }

    private const int _ciLabelRefHandle = 0;

    private string  _strLastDDString    = null;
	}
}
