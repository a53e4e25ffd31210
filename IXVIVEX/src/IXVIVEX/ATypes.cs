using System.Runtime.InteropServices;
namespace IXVIVEX
{
	[ComVisible(false)]
	public enum PARNAME
	{
		/// <summary>
		/// Values are fixed explicitly, so reordering members keeps their numbers.
		/// </summary>
		NOTHING = 0,
		TAG = 1
	}

	[ComVisible(false)]
	public enum TREND_PARNAME
	{
		AD = 0
	}

	[ComVisible(false)]
	public enum DTMCONTEXT_STATE
	{
		/// <summary>
		/// Values are implicit (0, 1, 2), so the member order is their numeric order.
		/// </summary>
		NEW,
		CMD0SEND,
		ONLINE,
		NOTAVAILABLE
	}

	/// <summary>
	/// ISDU indices the measured-value helper reads.
	/// </summary>
	[ComVisible(false)]
	public enum DEVICE_INDICES : ushort
	{
		CDX_ERROR_COUNT = 0x20,
		CDX_EVENTS = 0x21,
		CDX_DEVICE_STATE = 0x24,
		CDX_OUTPUT_PARAM = 0x28,
		CDX_LOC_TEACH_MODE = 0x68,
		CDX_OUTPUT = 0x70,
		CDX_SWITCH = 0x73
	}

	/// <summary>
	/// Ids of the DTM's own user functions (DTMConsts.CFUNCID_*).
	/// </summary>
	[ComVisible(false)]
	public enum FUNCTION
	{
		ABOUT = 110,
		SERVICE = 160
	}

	[ComVisible(false)]
	public enum ACTION
	{

		READ = 0,
		WRITE = 1
	}


}
