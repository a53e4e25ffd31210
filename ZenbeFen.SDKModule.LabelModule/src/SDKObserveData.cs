/*
 * Pairs an attached SDK observer with the handle returned by Attach; Release drops the observer
 * and resets the handle to -1.
 */
using SDKTYPELIBLib;

namespace ZenbeFen.SDKModule.LabelModule
{
	public class SDKObserveData
	{
		public SDKObserveData(ISDKObserver pObserver, int hObserve)
		{
			_Observer					= pObserver;
			_iObserverHandle	= hObserve;
		}

		public void Release()
		{
			_Observer					= null;
			_iObserverHandle	= -1;
		}

		public ISDKObserver Observer			{ get { return _Observer; } }
		public int					ObserverHandle	{ get { return _iObserverHandle; } }

		private ISDKObserver _Observer			= null;
		private int					_iObserverHandle	= -1;
	}
}
