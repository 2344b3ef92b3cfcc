/*
 * Styles Android views from the current Theme by setting each view's background to a ThemeDrawable
 * built from a named Style. Style names are tried from most to least specific, so a theme can
 * target one control inside one view type, or every control of a widget type. SetThemeControls
 * walks an object by reflection and styles it, then styles each property that holds an Android
 * view, going through the IThemeManager singleton. Failures are written to the console and never
 * thrown. Apply on this instance styles nothing until a theme has been set through SetTheme or
 * Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using MvvmCross;
using MvvmCross.Base;
using MvvmCrossLib.Theme;

namespace MvvmCrossLib.Droid.Theme
{
    public class ThemeManagerPlatform : IThemeManagerPlatform
    {
        private MvvmCrossLib.Theme.Theme _current;

        /// <summary>
        /// On the first assignment the setter fills the control list before it stores the theme. A
        /// null theme is accepted and turns later Apply calls into logged no-ops.
        /// </summary>
        public MvvmCrossLib.Theme.Theme Current
        {
            get => _current;
            set
            {
                InitControls();
                _current = value;
            }
        }

        /// <summary>
        /// Filled only once, guarded by _isInit, with one new instance of each of six widget types.
        /// </summary>
        private List<View> _supportedControls = new List<View>();
        private bool _isInit = false;

        public ThemeManagerPlatform()
        {
        }

        private void InitControls()
        {
            if (_isInit == false)
            {
                _isInit = true;
                AddSupportedControls();
            }
        }

        /// <summary>
        /// The views are created with the application context, not an activity.
        /// </summary>
        private void AddSupportedControls()
        {
            var context = Application.Context;
            //--------------------
            _supportedControls.Add(new View(context) as View);
            _supportedControls.Add(new Android.Widget.LinearLayout(context) as View);
            _supportedControls.Add(new Android.Widget.RelativeLayout(context) as View);
            _supportedControls.Add(new Android.Widget.CheckBox(context) as View);
            _supportedControls.Add(new Android.Widget.TextView(context) as View);
            _supportedControls.Add(new Android.Widget.Button(context) as View);
        }
        
        /// <summary>
        /// The object is passed with its own type name in all three name slots. Each child view is
        /// passed with the outer type name, its property name and its own type name; for example, a
        /// Button property SubmitButton on LoginView gives LoginView, SubmitButton, Button.
        /// </summary>
        public static void SetThemeControls<TKey>(TKey view) where TKey : class
        {
            try
            {
                Type t = null;
                var typeControlName = "";
                //---------------
                try
                {
                    // A null view throws here and t stays null, so the property step fails too.
                    // The loop over the null list then ends in the outer catch.
                    t = view.GetType();
                    typeControlName = t.Name;
                    MvxSingleton<IThemeManager>.Instance
                        .Apply(view, typeControlName, typeControlName, typeControlName);
                }
                catch (Exception)
                {
                    Console.WriteLine("ThemeManagerPlatform SetThemeControls is failed. Apply style View:" +
                                      typeControlName);
                }

                //---------------
                IList<PropertyInfo> props = null;
                try
                {
                    var objectProps = t.GetProperties();
                    var runtimeProps = t.GetRuntimeProperties();
                    // GetRuntimeProperties includes non-public and static properties as well as
                    // public ones. CheckNeedProperty narrows them to the ones whose type is a
                    // view.
                    props = new List<PropertyInfo>(runtimeProps).Where(IsNeedProperty()).ToList();
                }
                catch (Exception)
                {
                    Console.WriteLine("ThemeManagerPlatform SetThemeControls is failed. Apply style View:view");
                }

                foreach (var prop in props)
                {
                    object ctrl = null;
                    //---------------
                    try
                    {
                        // A getter that throws leaves ctrl null, and that property is skipped.
                        ctrl = prop.GetValue(view, null);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("ThemeManagerPlatform SetThemeControls is failed. Prop GetValue:prop");
                    }

                    if (ctrl != null)
                    {
                        if (ctrl is View || ctrl is ViewGroup)
                        {
                            var propName = "";
                            //---------------
                            try
                            {
                                propName = prop.Name;
                                var t2 = ctrl.GetType();
                                var typeControlName2 = t2.Name;
                                MvxSingleton<IThemeManager>.Instance
                                    .Apply(ctrl, typeControlName, propName, typeControlName2);
                            }
                            catch (Exception)
                            {
                                Console.WriteLine("ThemeManagerPlatform SetThemeControls is failed. Apply style Control:" +
                                                  propName);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ThemeManagerPlatform SetThemeControls is failed. Exception:" + e);
            }
        }

        private static Func<PropertyInfo, bool> IsNeedProperty()
        {
            return p => { return CheckNeedProperty(p); };
        }

        /// <summary>
        /// Rejects single-dimension arrays, then walks the property type and its base types and
        /// accepts it if any namespace contains .View or .Widget. Android.Widget.Button matches at
        /// once, and a custom control matches through a widget base class. Android.Views also
        /// matches, since .View is a substring of it.
        /// </summary>
        private static bool CheckNeedProperty(PropertyInfo p)
        {
            if ((p.PropertyType.IsClass == false && p.PropertyType.IsArray) || p.PropertyType.IsSZArray)
            {
                return false;
            }
            var type = p.PropertyType;
            while (type != null)
            {
                if (type.Namespace.Contains(".View") || type.Namespace.Contains(".Widget"))
                {
                    return true;
                }
                type = type.BaseType;
            }

            return false;
        }

        /// <summary>
        /// Looks up exactly styleName, with no fallback. A null view, an empty name, an unset theme
        /// or an unknown style only logs.
        /// </summary>
        public void Apply<TKey>(TKey view, string styleName = "") where TKey : class
        {
            if (view == null)
            {
                Console.WriteLine($"ThemeManagerPlatform Apply is failed. View is null. Type is {typeof(TKey)}");
                return;
            }
            if (string.IsNullOrEmpty(styleName))
            {
                Console.WriteLine($"ThemeManagerPlatform Apply is failed. StyleName is empty. Type is {typeof(TKey)}");
                return;
            }
            var style = Current?.GetStyleByName(styleName);
            if (style == null)
            {
                Console.WriteLine(
                    $"ThemeManagerPlatform Apply is failed. Style is null. Type is {typeof(TKey)}. StyleName is {styleName}");
                return;
            }
            DoApply(view, style);
        }

        /// <summary>
        /// Tries four names in order and stops at the first style found: type.control.kind, then
        /// type.control, then type.kind, then kind alone. With LoginView, SubmitButton and Button
        /// these are LoginView.SubmitButton.Button, LoginView.SubmitButton, LoginView.Button and
        /// Button. So a theme can style one named control, every button in one view type, or every
        /// button.
        /// </summary>
        public void Apply<TKey>(TKey view, string typeViewName, string controlName, string typeControl) where TKey : class
        {
            //---------------------
            try
            {
                if (view == null)
                {
                    Console.WriteLine(
                        "ThemeManagerPlatform Apply is failed. View is null. Type is TKey, view " + typeViewName +
                        ", name " + controlName + ", typeControl " + typeControl);
                    return;
                }

                if (string.IsNullOrEmpty(typeViewName))
                {
                    Console.WriteLine("ThemeManagerPlatform Apply is failed. TypeViewName is empty. Type is TKey");
                    return;
                }

                if (string.IsNullOrEmpty(controlName))
                {
                    Console.WriteLine("ThemeManagerPlatform Apply is failed. ControlName is empty. Type is TKey");
                    return;
                }

                if (string.IsNullOrEmpty(typeControl))
                {
                    Console.WriteLine("ThemeManagerPlatform Apply is failed. TypeControl is empty. Type is TKey");
                    return;
                }

                if (!TryApplyStyle(view, typeViewName + "." + controlName + "." + typeControl))
                {
                    if (!TryApplyStyle(view, typeViewName + "." + controlName))
                    {
                        if (!TryApplyStyle(view, typeViewName + "." + typeControl))
                        {
                            TryApplyStyle(view, typeControl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ThemeManagerPlatform Apply is failed. Exception:" + e);
            }
        }

        /// <summary>
        /// Returns true as soon as a style is found, even if DoApply then fails and only logs.
        /// </summary>
        private bool TryApplyStyle<TKey>(TKey view, string styleName) where TKey : class
        {
            if (Current == null)
            {
                Console.WriteLine("TryApplyStyle Current style is null");
                return false;
            }
            var style = Current.GetStyleByName(styleName);
            if (style != null)
            {
                DoApply(view, style);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a new Style from the found one and a ThemeDrawable from that, then sets it as the
        /// background. A TKey that is not a View makes the as-cast null and the assignment throw,
        /// which is logged.
        /// </summary>
        private void DoApply<TKey>(TKey view, Style style) where TKey : class
        {
            try
            {
                var style2 = new Style(style);
                var drawable = new ThemeDrawable<TKey>(style2, view);
                (view as View).Background = drawable;
            }
            catch (Exception e)
            {
                Console.WriteLine("ThemeManagerPlatform DoApply is failed. Exception:" + e);
            }
        }
        
        /// <summary>
        /// This is the same as assigning Current, so the first call also fills the control list.
        /// </summary>
        public void SetTheme(MvvmCrossLib.Theme.Theme theme)
        {
            Current = theme;
        }
    }
}
