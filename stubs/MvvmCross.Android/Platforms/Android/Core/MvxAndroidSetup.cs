// Stand-in for MvvmCross (Android platform): the setup of an Android app. On top of the core order it
// registers the application context, the UI-thread dispatcher, the Android binding targets, the
// request translator and the view lookup over the view assemblies, and makes the view presenter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidSetup<TApplication> : MvxSetup<TApplication>, IMvxAndroidGlobals
        where TApplication : class, IMvxApplication
    {
        private MvxAndroidMainThreadDispatcher _mainThreadDispatcher;

        public Context ApplicationContext { get; private set; }

        internal void PlatformInitialize(Context applicationContext) => ApplicationContext = applicationContext;

        /// <summary>The assemblies whose activities and fragments are the app's views.</summary>
        protected virtual IEnumerable<Assembly> AndroidViewAssemblies
            => new[] { typeof(global::Android.Views.View).Assembly, typeof(MvxActivity).Assembly };

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter(AndroidViewAssemblies);

        protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
            iocProvider.RegisterSingleton<IMvxAndroidGlobals>(this);
            _mainThreadDispatcher = new MvxAndroidMainThreadDispatcher();
            iocProvider.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(_mainThreadDispatcher);
            var registry = new MvxAndroidTargetBindingFactoryRegistry();
            registry.FillDefaults();
            iocProvider.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            iocProvider.RegisterSingleton<IMvxAndroidViewModelRequestTranslator>(new MvxAndroidViewModelRequestTranslator(this));
            base.InitializeFirstChance(iocProvider);
        }

        /// <summary>Maps each view model to the activity or fragment whose ViewModel property has its type.</summary>
        protected override void InitializeViewLookup(IMvxViewsContainer container)
        {
            var viewTypes = AndroidViewAssemblies.Append(GetType().Assembly).Distinct()
                .SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && typeof(IMvxView).IsAssignableFrom(t));
            foreach (var viewType in viewTypes)
            {
                var viewModelType = ViewModelTypeOf(viewType);
                if (viewModelType != null)
                    container.Add(viewModelType, viewType);
            }
        }

        /// <summary>
        /// This stub matches a view only by the type of its declared ViewModel property, while
        /// MvvmCross also matches views to view models by an MvxViewFor attribute or by name.
        /// </summary>
        private static Type ViewModelTypeOf(Type viewType)
        {
            for (var type = viewType; type != null; type = type.BaseType)
            {
                var property = type.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.PropertyType != typeof(IMvxViewModel) && typeof(IMvxViewModel).IsAssignableFrom(property.PropertyType)
                    && !property.PropertyType.IsInterface)
                    return property.PropertyType;
            }
            return null;
        }

        protected override IMvxViewDispatcher CreateViewDispatcher()
        {
            var presenter = CreateViewPresenter();
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(presenter);
            return new MvxViewDispatcher(presenter, _mainThreadDispatcher);
        }
    }
}
