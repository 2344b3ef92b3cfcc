// Stand-in for MvvmCross (core): value converters and the registry bindings find them in by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        /// <summary>
        /// A value of another type becomes default here and exceptions from the typed overload
        /// propagate, whereas the MvvmCross converter catches any failure and returns its
        /// unset-value constant.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default, targetType, parameter, culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => ConvertBack(value is TTo to ? to : default, targetType, parameter, culture);

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    public interface IMvxValueConverterLookup
    {
        IMvxValueConverter Find(string converterName);
    }

    public interface IMvxValueConverterRegistry
    {
        void AddOrOverwrite(string name, IMvxValueConverter converter);
    }

    public class MvxValueConverterRegistry : IMvxValueConverterLookup, IMvxValueConverterRegistry
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public IMvxValueConverter Find(string converterName)
        {
            lock (_converters)
                return converterName != null && _converters.TryGetValue(converterName, out var converter) ? converter : null;
        }

        public void AddOrOverwrite(string name, IMvxValueConverter converter)
        {
            lock (_converters)
                _converters[name] = converter;
        }

        /// <summary>
        /// Registers every public converter class of the assemblies under its name, and under the
        /// name without a "ValueConverter" or "Converter" ending.
        /// </summary>
        public void Fill(IEnumerable<Assembly> assemblies)
        {
            var types = assemblies.Distinct().SelectMany(a => a.GetExportedTypes())
                .Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(IMvxValueConverter).IsAssignableFrom(t)
                            && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (var type in types)
            {
                var converter = (IMvxValueConverter)Activator.CreateInstance(type);
                AddOrOverwrite(type.Name, converter);
                foreach (var suffix in new[] { "ValueConverter", "Converter" })
                {
                    if (type.Name.EndsWith(suffix) && type.Name.Length > suffix.Length)
                    {
                        AddOrOverwrite(type.Name.Substring(0, type.Name.Length - suffix.Length), converter);
                        break;
                    }
                }
            }
        }
    }
}
