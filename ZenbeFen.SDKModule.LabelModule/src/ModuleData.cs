/*
 * Pairs a client's label-module callback with the handle Attach gave it; the handle is fixed,
 * while the callback can be set, which Detach uses to clear it.
 */
using System;
using SDKTYPELIBLib;

namespace  ZenbeFen.SDKModule.LabelModule
{

	//************************************
	/// <summary>
	/// Summary description for ModuleData.
	/// </summary>
	public class ModuleData
	{
		/// <summary>
		/// Detach compares this against each observation's ModData to find the observations of a
		/// detached module.
		/// </summary>
		private int						_hModule;
		private ISDKLabelModuleCB		_Callback;
		//***************************************************
		public ISDKLabelModuleCB Callback
		{
			get{ return _Callback; }
			set{ _Callback = value; }
		}//********************
		//***************************************************
		public int ModuleHandle
		{
			get{ return _hModule; }
		}//***********
		//***************************************************
		public ModuleData( ISDKLabelModuleCB pLabelModuleCB, int hModule )
		{
			_Callback	= pLabelModuleCB;
			_hModule	= hModule;
		}//*******************
	}//public class ModuleData
}//namespace  ZenbeFen.SDKModule.LabelModule
