using System.Runtime.InteropServices;

namespace PFUSDKLabelModule
{
	/// <summary>
	/// The label module the DTM starts by its ProgId.
	/// </summary>
	[ComVisible(true), ProgId("PFUSDKLabelModule.PFULabelModule")]
	public class PFULabelModule : ZenbeFen.SDKModule.LabelModule.LabelModuleBase
	{
	}
}
