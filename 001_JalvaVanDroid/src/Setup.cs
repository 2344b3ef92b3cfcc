/*
 * MvvmCross start-up configuration for the Android app. It tells the framework which assemblies
 * hold value converters and custom views, and sends framework logging through Serilog to logcat.
 * It creates the view presenter and App, and fills the IoC container with the Android
 * implementations of the shared service interfaces. MvvmCross runs InitializeFirstChance before
 * InitializeLastChance, so these registrations are in place for the later step and for anything
 * resolved afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Reflection;
using Android.Content;
using Android.OS;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Navigation;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.AppBar;
using Newtonsoft.Json;
using JalvaVan.Controls;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Services;
using JalvaVan.Droid.Services.BackgroundTask;
using JalvaVan.Droid.Helpers;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using JalvaVan.Analytics;
using MvvmCross.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Binding.Bindings.Target;
using Serilog;
using Serilog.Extensions.Logging;
using Microsoft.Extensions.Logging;
using MvvmCrossLib;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Droid;
using JalvaVan.Droid.Analytics;
using MvvmCrossLib.Helper;
using MvvmCrossLib.Droid.Views.Activities;
using MvvmCrossLib.Droid.Helper;
using JalvaVan.Services;
using MvvmCrossLib.UI;
using MvvmCrossLib.IO;
using MvvmCrossLib.Net;
using MvvmCrossLib.Net.Cache;
using JalvaVan.BackgroundThread;
using JalvaVan.Helpers;
using JalvaVan.PushNotifications;
using JalvaVan.Droid.PushNotifications;
using JalvaVan.Interfaces;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.Droid.Net.HttpClient;
using MvvmCrossLib.Droid.UI;
using MvvmCrossLib.Droid.IO;
using MvvmCrossLib.Droid.Net.Cache;
using MvvmCrossLib.Droid.DataBase;

namespace JalvaVan.Droid
{
    public class Setup : MvxAndroidSetup<App>
    {
        /// <summary>
        /// Copies the base list and adds the MvvmCrossLib Droid converter assembly, so bindings can
        /// find converters such as ExtVisibility by name.
        /// </summary>
        protected override IEnumerable<Assembly> ValueConverterAssemblies
        {
            get
            {
                var assemblies = new List<Assembly>(base.ValueConverterAssemblies);
                assemblies.Add(typeof(MvvmCrossLib.Droid.Converter.ExtVisibility).Assembly);
                return assemblies;
            }
        }

        protected override ILoggerFactory CreateLogFactory()
        {
            // Sets the global Serilog logger to Verbose level, writing to logcat under the tag
            // JalvaVan-dbg.
            Serilog.Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.Logcat("JalvaVan-dbg")
                .CreateLogger();

            // Built without a logger argument, the factory falls back to the static
            // Serilog.Log.Logger. That is why the assignment above has to come first.
            return new SerilogLoggerFactory();
        }

        protected override ILoggerProvider CreateLogProvider()
        {
            // Likewise uses the static Serilog logger, because no logger is passed in.
            return new SerilogLoggerProvider();
        }

        /// <summary>
        /// Extra assemblies searched when layouts name view types. These let Material, AppCompat,
        /// DrawerLayout, ViewPager and MvxRecyclerView widgets be inflated with bindings.
        /// </summary>
        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                var assemblies = new List<Assembly>(base.AndroidViewAssemblies);

                assemblies.Add(typeof(NavigationView).Assembly);
                assemblies.Add(typeof(FloatingActionButton).Assembly);
                assemblies.Add(typeof(CoordinatorLayout).Assembly);
                assemblies.Add(typeof(Toolbar).Assembly);
                assemblies.Add(typeof(DrawerLayout).Assembly);
                assemblies.Add(typeof(ViewPager).Assembly);
                assemblies.Add(typeof(MvxRecyclerView).Assembly);
                
                return assemblies;
            }
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // The presenter receives the same assembly list, so it looks for view types in those
            // assemblies too.
            return new MvxAndroidViewPresenter(AndroidViewAssemblies);
        }

        protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider)
        {
            return new App();
        }

        /// <summary>
        /// base runs first, so MvvmCross's own services exist before these are added. Instances
        /// passed in directly are created right here. Those given as lambdas are built on the first
        /// Resolve and reused after that.
        /// </summary>
        protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
            base.InitializeFirstChance(iocProvider);

            Mvx.IoCProvider.RegisterSingleton<IActionSheetDialog>(new ActionSheetDialog());
            Mvx.IoCProvider.RegisterSingleton<IHttpHelper>(new HttpHelper());

            
            Mvx.IoCProvider.RegisterSingleton<IAviaSalesService>(() => new AviaSalesService());
            Mvx.IoCProvider.RegisterSingleton<IHttpHelper>(new HttpHelper());

            Mvx.IoCProvider.RegisterSingleton<IFileManager>(new FileManager());
            Mvx.IoCProvider.RegisterSingleton<IPlatformInfo>(new PlatformInfo()); 
           
            Mvx.IoCProvider.RegisterSingleton<IBrowser>(() => new Browser());
            Mvx.IoCProvider.RegisterSingleton<ISqLite>(new SqLite());
            Mvx.IoCProvider.RegisterSingleton<IPushNotification>(() => new PushNotificationManager());
            Mvx.IoCProvider.RegisterSingleton<IPlatformInfo>(() => new PlatformInfo());
            Mvx.IoCProvider.RegisterSingleton<ICultureInfo>(() => new LocalizedCultureInfo());
            Mvx.IoCProvider.RegisterSingleton<IFirebaseAnalitics>(() => new FirebaseAnalitics());
            Mvx.IoCProvider.RegisterSingleton<IBackgroundTask>(new BackgroundTask());
           
            Mvx.IoCProvider.RegisterSingleton<ICacheManager>(new CacheManager());
        }

        protected override void InitializeLastChance(IMvxIoCProvider iocProvider)
        {
            base.InitializeLastChance(iocProvider);

            // Checks whether the converter added through ValueConverterAssemblies is registered as
            // ExtVisibility and prints the result to the console. Nothing else uses this result.
            IMvxValueConverterLookup lookup = Mvx.IoCProvider.Resolve<IMvxValueConverterLookup>();
            IMvxValueConverter converter = lookup.Find("ExtVisibility");
            Console.WriteLine("Custom converter was found : {0}", converter != null);
        }
    }
}
