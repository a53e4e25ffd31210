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
		ONLINE
	}

	[ComVisible(false)]
	public enum ACTION
	{

		READ = 0,
		WRITE = 1
	}


}
