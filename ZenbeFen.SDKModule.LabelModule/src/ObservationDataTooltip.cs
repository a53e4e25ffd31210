/*
 * Pushes the parameter's tooltip. When the tooltip depends on a DD string, it observes the label
 * attribute and uses each received value as the DD string for GetToolTip. Otherwise it stops that
 * observation and pushes the tooltip for the empty DD string.
 */
namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataTooltip : ObservationDataBase
	{
    public ObservationDataTooltip(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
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
        // An empty _strLastDDString means nothing has been received yet; here "" rather than null
        // is the marker.
        if (ParameterData.IsToolTipConditional())
        {
          // start observation of label
          if ("" == _strLastDDString)
            StartObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_LABEL, _ciLabelRefHandle);
          else
            ModData.Callback.Update(HandleUpdate, ParameterData.GetToolTip(_strLastDDString));
        }
        else
        {
          // stop observation of label
          StopObservation(SDKTYPELIBLib.enumSDKStdAttributeObserver.SDK_ATT_LABEL);

          _strLastDDString = "";
          ModData.Callback.Update(HandleUpdate, ParameterData.GetToolTip(_strLastDDString));
        }
      }
    }

    public override void Update(int hObserver, object varNewValue)
    {
      // The cast needs the observed value to be a string or null.
      _strLastDDString = (string) varNewValue;
      ModData.Callback.Update(HandleUpdate, ParameterData.GetToolTip(_strLastDDString));
    }

    private const int _ciLabelRefHandle = 0;

    private string  _strLastDDString    = "";
	}
}
