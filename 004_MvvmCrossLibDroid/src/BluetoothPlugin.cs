/*
 * Adds the Bluetooth services on top of the base plugin. It calls base.Load first, so the shared
 * services are registered before the Bluetooth adapter and the device processors.
 */
using System;
using MvvmCross;
using MvvmCross.Plugin;
using MvvmCrossLib;
using MvvmCrossLib.Service.Interface;

namespace MvvmCrossLib.Droid
{
	
	public class BluetoothPlugin : BasePlugin
	{
		public BluetoothPlugin ()
		{
		}

		public override void Load()
		{
			base.Load ();
			Console.WriteLine("Loading mvvmcross lib base plugin");

			Mvx.IoCProvider?.RegisterSingleton<IBluetoothAdapter>(new MvvmCrossLib.Droid.Service.Bluetooth.BluetoothAdapter());
			// RegisterType builds a new JumperProcessing on each resolve, while ContecProcessing
			// below is one shared instance.
			Mvx.IoCProvider?.RegisterType<IJumperProcessing, MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing.JumperProcessing>();
			Mvx.IoCProvider?.RegisterSingleton<IContecProcessing>(new MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing.ContecProcessing());
		}
	}
	
}
