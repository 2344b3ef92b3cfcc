// Stand-in for MvvmCross (core): the setup that builds the container and runs the app's
// initialization in order: logging, first chance, view lookup, plugins, app creation and
// Initialize, value converters, last chance, view dispatcher; then the registered app start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross.Base;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Core
{
    public abstract class MvxSetup
    {
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Defaults to the null logger factory here, while the MvvmCross setup leaves both log
        /// factory and log provider abstract for each platform setup to supply.
        /// </summary>
        protected virtual ILoggerFactory CreateLogFactory() => NullLoggerFactory.Instance;

        protected virtual ILoggerProvider CreateLogProvider() => null;

        protected virtual void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
        }

        protected virtual void InitializeLastChance(IMvxIoCProvider iocProvider)
        {
        }

        protected abstract IMvxApplication CreateApp(IMvxIoCProvider iocProvider);

        protected abstract IMvxViewDispatcher CreateViewDispatcher();

        protected virtual IEnumerable<Assembly> ValueConverterAssemblies => new[] { GetType().Assembly };

        /// <summary>The assemblies searched for [MvxPlugin] classes: those loaded, and those the setup's assembly references.</summary>
        protected virtual IEnumerable<Assembly> GetPluginAssemblies()
        {
            var assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            foreach (var name in GetType().Assembly.GetReferencedAssemblies())
            {
                try
                {
                    assemblies.Add(Assembly.Load(name));
                }
                catch (Exception)
                {
                }
            }
            return assemblies.Where(a => !a.IsDynamic).Distinct();
        }

        protected virtual void InitializeViewLookup(IMvxViewsContainer container)
        {
        }

        /// <summary>
        /// Runs every step in one call, whereas MvvmCross splits setup into InitializePrimary and
        /// InitializeSecondary, the second usually run off the main thread.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
                return;
            MvxSingleton.ClearAllSingletons();
            var ioc = MvxIoCProvider.Initialize();
            ioc.RegisterSingleton<IMvxIoCProvider>(ioc);

            var logFactory = CreateLogFactory() ?? NullLoggerFactory.Instance;
            var logProvider = CreateLogProvider();
            if (logProvider != null)
                logFactory.AddProvider(logProvider);
            ioc.RegisterSingleton<ILoggerFactory>(logFactory);

            InitializeFirstChance(ioc);

            ioc.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            var views = new MvxViewsContainer();
            ioc.RegisterSingleton<IMvxViewsContainer>(views);
            InitializeViewLookup(views);

            LoadPlugins();

            var app = CreateApp(ioc);
            ioc.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();

            var converters = new MvxValueConverterRegistry();
            converters.Fill(ValueConverterAssemblies);
            ioc.RegisterSingleton<IMvxValueConverterLookup>(converters);
            ioc.RegisterSingleton<IMvxValueConverterRegistry>(converters);

            InitializeLastChance(ioc);

            var dispatcher = CreateViewDispatcher();
            ioc.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(dispatcher);
            IsInitialized = true;
        }

        private void LoadPlugins()
        {
            var pluginTypes = GetPluginAssemblies()
                .SelectMany(SafeTypes)
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IMvxPlugin).IsAssignableFrom(t)
                            && t.GetCustomAttribute<MvxPluginAttribute>(false) != null);
            foreach (var type in pluginTypes)
                ((IMvxPlugin)Activator.CreateInstance(type)).Load();
        }

        private static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        /// <summary>Runs the app start that the app registered (or shows nothing when none is).</summary>
        public Task StartApp(object hint = null)
        {
            var ioc = Mvx.IoCProvider;
            return ioc.CanResolve<IMvxAppStart>() ? ioc.Resolve<IMvxAppStart>().StartAsync(hint) : Task.CompletedTask;
        }
    }

    public abstract class MvxSetup<TApplication> : MvxSetup where TApplication : class, IMvxApplication
    {
        protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider) => iocProvider.IoCConstruct<TApplication>();

        protected override IEnumerable<Assembly> ValueConverterAssemblies
            => new[] { GetType().Assembly, typeof(TApplication).Assembly }.Distinct();
    }
}
