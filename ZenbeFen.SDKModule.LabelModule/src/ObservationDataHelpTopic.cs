/*
 * Pushes the help anchor for a parameter, picked by a setting stored as another parameter. At
 * initialization and on language change it resolves the anchor and FRef parameter data from the
 * DianavLocExposer help file scope. UpdateData then reads the anchor setting's label and pushes an
 * empty string, the parameter's identifier or its help topic.
 */
namespace ZenbeFen.SDKModule.LabelModule
{
	public class ObservationDataHelpTopic : ObservationDataBase
	{
    public ObservationDataHelpTopic(string bstrLanguageId, string bstrScope, string bstrParameter, string strCurrentLanguage, SDKTYPELIBLib.enumSDKAccessType enAccessType, int lInHandle, int lOutHandle)
      : base(bstrLanguageId, bstrScope, bstrParameter, strCurrentLanguage, enAccessType, lInHandle, lOutHandle)
    {
    }

    protected override void OnInitialized()
    {
      _AnchorParamData  = GetParamData(LanguageId, DianavLocExposer._cstrInternalHelpFileParameters, DianavLocExposer._cstrInternalParamHelpFileAnchors);
      _FRefParamData    = GetParamData(LanguageId, DianavLocExposer._cstrInternalHelpFileParameters, DianavLocExposer._cstrInternalParamHelpFileFRef);

      UpdateData();
    }

    /// <summary>
    /// The base call re-resolves ParameterData when no language is fixed; the anchor and FRef data
    /// are then resolved again and the result pushed.
    /// </summary>
    internal override void OnLanguageChange(string strNewLangId)
    {
      base.OnLanguageChange (strNewLangId);

      _AnchorParamData  = GetParamData(LanguageId, DianavLocExposer._cstrInternalHelpFileParameters, DianavLocExposer._cstrInternalParamHelpFileAnchors);
      _FRefParamData    = GetParamData(LanguageId, DianavLocExposer._cstrInternalHelpFileParameters, DianavLocExposer._cstrInternalParamHelpFileFRef);

      UpdateData();
    }

    private void UpdateData()
    {
      if (null != ParameterData)
      {
        string  strResult = "";

        // The anchor setting's label, read with a null DD string, selects the mode; "NO" and any
        // unknown value both give an empty string.
        switch (_AnchorParamData.GetLabel(null))
        {
          case _cstrAnchorsNo:
            strResult = "";
            break;

          case _cstrAnchorsEqToID:
            strResult = ParameterData.GetIdentifier();
            break;

          case _cstrAnchorsEqToHelpTopic:
            strResult = ParameterData.GetHelpTopic();
            break;

          default:
            break;
        }

        // Pushed whenever ParameterData exists, including an empty result.
        ModData.Callback.Update(HandleUpdate, strResult);
      }
    }

    private const string _cstrAnchorsNo           = "NO";
    private const string _cstrAnchorsEqToID       = "EQTOID";
    private const string _cstrAnchorsEqToHelpTopic= "EQTOHELPTOPIC";

    private IParamData  _AnchorParamData          = null;
    private IParamData  _FRefParamData            = null;
	}
}
