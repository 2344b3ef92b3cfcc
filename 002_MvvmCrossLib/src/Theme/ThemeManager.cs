/*
 * Serves as the single theme manager: it loads a theme from an embedded JSON resource and forwards
 * styling requests to a platform-specific IThemeManagerPlatform taken from the MvvmCross IoC
 * container. Initialize creates the one instance, and the platform object is resolved when that
 * instance is constructed, so the platform type must be registered first. SetThemeFromBundle turns
 * the resource into a Theme and hands it to the platform, which then holds the current theme that
 * the Apply calls use.
 */
using System;
using System.Reflection;
using System.IO;
using Newtonsoft.Json;
using System.Collections.Generic;
using MvvmCross.Base;
using MvvmCross.Exceptions;
using MvvmCross.Core;
namespace MvvmCrossLib.Theme
{
    public class ThemeManager : MvxSingleton<IThemeManager> , IThemeManager
    {
        private Theme Current => _managerPlatform.Current;
        public static IThemeManager Initialize()
        {
            // A second Initialize throws instead of replacing the instance already registered as
            // the singleton.
            if (MvxSingleton<IThemeManager>.Instance != null)
            {
                throw new MvxException("You should only initialize ThemeManager once");
            }

            return new ThemeManager();
        }
        private static readonly object SyncRoot = new object();
        private  IThemeManagerPlatform _managerPlatform = MvvmCross.Mvx.IoCProvider?.Resolve<IThemeManagerPlatform>();


        public ThemeManager()
        {

        }

        /// <summary>
        /// Both Apply overloads return this, so calls can be chained.
        /// </summary>
        public IThemeManager Apply<TKey>(TKey view, string typeViewName, string controlName, string typeControl) where TKey : class
        {
           _managerPlatform.Apply<TKey>(view, typeViewName, controlName,  typeControl);
            return this;
        }


        public IThemeManager Apply<TKey>(TKey view, string styleName = "") where TKey : class
        {
            _managerPlatform.Apply<TKey>(view, styleName);
            return this;
        }

        public bool SetThemeFromBundle(Type appType, string fileName)
        {
            var isSuccess = true;
            try
            {
                var assembly = appType.GetTypeInfo().Assembly;
                var names = assembly.GetManifestResourceNames();
                // fileName must be the full manifest resource name; a missing resource yields a
                // null stream, which the StreamReader rejects and the catch turns into false.
                var stream = assembly.GetManifestResourceStream(fileName);
                string text;
                using (var reader = new StreamReader(stream))
                {
                    text =  reader.ReadToEnd();
                }
                var items = JsonConvert.DeserializeObject<Dictionary<string, Style>>(text);

                var theme = new Theme(items);
                _managerPlatform.SetTheme(theme);
            }
            catch (Exception ex)
            {
                Helper.Logs.Logs.LogEx(ex, "ThemeManager SetThemeFromBundle is failed", false);
                isSuccess = false;
            }

            // False when loading failed; failure details show in the log.
            return isSuccess;


        }

    }
}
