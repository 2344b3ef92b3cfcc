/*
 * Registers the Android implementations of the shared library's service interfaces in the
 * MvvmCross IoC container when the plugin loads. Each service is built at load time and registered
 * as a singleton, so every later resolve returns that same instance. Load is virtual so a subclass
 * can call it and then add its own registrations.
 */
using System;
using MvvmCross;
using MvvmCross.Plugin;
using MvvmCrossLib;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Droid.Net.Cache;
using MvvmCrossLib.IO;

namespace MvvmCrossLib.Droid
{

	/// <summary>
	/// The MvxPlugin attribute marks this class as a plugin that MvvmCross can find and load.
	/// </summary>
	[MvxPlugin]
	public class BasePlugin : IMvxPlugin
	{
		public BasePlugin()
		{
		}

		/// <summary>
		/// Registering again under the same interface replaces the earlier instance, so a second
		/// Load builds new objects for every service except ThemeManager.
		/// </summary>
		public virtual void Load()
		{
			Console.WriteLine("Loading mvvmcross lib base plugin");

			Mvx.IoCProvider.RegisterSingleton<MvvmCrossLib.Net.HttpClient.IHttpHelper>(new MvvmCrossLib.Droid.Net.HttpClient.HttpHelper());
			Mvx.IoCProvider?.RegisterSingleton<IFileManager>(new MvvmCrossLib.Droid.IO.FileManager());
			Mvx.IoCProvider?.RegisterSingleton<ISqLite>(new MvvmCrossLib.Droid.DataBase.SqLite());
			Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.Helper.IDeviceHelper>(new MvvmCrossLib.Droid.Helper.DeviceHelper());
			Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.Helper.IPlatformDetails>(new MvvmCrossLib.Droid.Helper.PlatformDetails());
            Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.Theme.IThemeManagerPlatform>(new MvvmCrossLib.Droid.Theme.ThemeManagerPlatform());
            // ThemeManager is shared code; it is registered after the platform theme service
            // above, in case it resolves that service when built.
            // ThemeManager is a single instance: a second load (BluetoothPlugin's base call) keeps it.
            Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.Theme.IThemeManager>(MvvmCross.Base.MvxSingleton<MvvmCrossLib.Theme.IThemeManager>.Instance ?? new MvvmCrossLib.Theme.ThemeManager());

			Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.Net.Cache.ICacheManager>(new MvvmCrossLib.Droid.Net.Cache.CacheManager());

			Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.UI.IActionSheetCustomDialog>(new MvvmCrossLib.Droid.UI.Alert.CustomAlertDialog());

			Mvx.IoCProvider?.RegisterSingleton<MvvmCrossLib.Net.Network.INetwork>(new MvvmCrossLib.Droid.Net.Network.ExtNetwork());
		}
	}

}
