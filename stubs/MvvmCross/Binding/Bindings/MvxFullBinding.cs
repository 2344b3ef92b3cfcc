// Stand-in for MvvmCross (binding): one live binding between a source path on the data context and
// a target on a view, through an optional value converter, in the binding's direction.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Converters;
using MvvmCross.IoC;

namespace MvvmCross.Binding.Bindings
{
    public interface IMvxUpdateableBinding : IDisposable
    {
        object DataContext { get; set; }
    }

    public class MvxFullBinding : IMvxUpdateableBinding
    {
        private readonly MvxBindingDescription _description;
        private readonly IMvxTargetBinding _target;
        private readonly string[] _path;
        private readonly MvxBindingMode _mode;
        private readonly List<(INotifyPropertyChanged, PropertyChangedEventHandler)> _listeners = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        private object _dataContext;
        private bool _updatingTarget;
        private bool _updatingSource;

        public MvxFullBinding(object target, MvxBindingDescription description)
        {
            _description = description;
            var registry = Registry;
            var targetName = string.IsNullOrEmpty(description.TargetName) ? registry.DefaultPropertyName(target.GetType()) : description.TargetName;
            if (targetName == null)
                throw new InvalidOperationException("No default binding target for " + target.GetType().FullName);
            _target = registry.CreateBinding(target, targetName);
            if (description.Converter == null && description.ConverterName != null)
            {
                // An unknown converter name throws here; MvvmCross logs an error and binds without
                // a converter.
                description.Converter = Mvx.IoCProvider.Resolve<IMvxValueConverterLookup>().Find(description.ConverterName)
                    ?? throw new InvalidOperationException("No value converter named " + description.ConverterName);
            }
            _path = string.IsNullOrEmpty(description.SourcePath) || description.SourcePath == "."
                ? new string[0]
                : description.SourcePath.Split('.');
            _mode = description.Mode == MvxBindingMode.Default ? _target.DefaultMode : description.Mode;
            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
            {
                _target.ValueChanged += OnTargetChanged;
                _target.SubscribeToEvents();
            }
        }

        private static IMvxTargetBindingFactoryRegistry Registry
        {
            get
            {
                var ioc = MvxIoCProvider.Instance;
                if (ioc == null || !ioc.CanResolve<IMvxTargetBindingFactoryRegistry>())
                    Mvx.IoCProvider.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(new MvxTargetBindingFactoryRegistry());
                return Mvx.IoCProvider.Resolve<IMvxTargetBindingFactoryRegistry>();
            }
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                Listen();
                if (_mode == MvxBindingMode.OneWayToSource)
                    return;
                UpdateTarget();
            }
        }

        private void Listen()
        {
            Unlisten();
            var current = _dataContext;
            for (var i = 0; i < _path.Length && current != null; i++)
            {
                if (_mode != MvxBindingMode.OneTime && current is INotifyPropertyChanged notifying)
                {
                    var name = _path[i];
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                            OnSourceChanged();
                    };
                    notifying.PropertyChanged += handler;
                    _listeners.Add((notifying, handler));
                }
                current = GetProperty(current, _path[i])?.GetValue(current);
            }
        }

        private void Unlisten()
        {
            foreach (var (source, handler) in _listeners)
                source.PropertyChanged -= handler;
            _listeners.Clear();
        }

        private void OnSourceChanged()
        {
            if (_updatingSource)
                return;
            Listen();
            UpdateTarget();
        }

        private void UpdateTarget()
        {
            if (_dataContext == null && _path.Length > 0)
                return;
            var value = ReadSource(out var found);
            if (!found)
                value = _description.FallbackValue;
            var targetType = _target.TargetValueType;
            if (_description.Converter != null)
                value = _description.Converter.Convert(value, targetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            value = ChangeType(value, targetType);
            var dispatcher = Dispatcher;
            if (dispatcher != null && !dispatcher.IsOnMainThread)
            {
                dispatcher.ExecuteOnMainThreadAsync(() => SetTarget(value));
                return;
            }
            SetTarget(value);
        }

        private void SetTarget(object value)
        {
            _updatingTarget = true;
            try
            {
                _target.SetValue(value);
            }
            finally
            {
                _updatingTarget = false;
            }
        }

        private object ReadSource(out bool found)
        {
            object current = _dataContext;
            found = true;
            foreach (var name in _path)
            {
                var property = current == null ? null : GetProperty(current, name);
                if (property == null)
                {
                    found = false;
                    return null;
                }
                current = property.GetValue(current);
            }
            return current;
        }

        private void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            if (_updatingTarget || _path.Length == 0)
                return;
            object owner = _dataContext;
            for (var i = 0; i < _path.Length - 1 && owner != null; i++)
                owner = GetProperty(owner, _path[i])?.GetValue(owner);
            var property = owner == null ? null : GetProperty(owner, _path[_path.Length - 1]);
            if (property == null || !property.CanWrite)
                return;
            var value = e.Value;
            if (_description.Converter != null)
                value = _description.Converter.ConvertBack(value, property.PropertyType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            _updatingSource = true;
            try
            {
                property.SetValue(owner, ChangeType(value, property.PropertyType));
            }
            finally
            {
                _updatingSource = false;
            }
        }

        private static IMvxMainThreadAsyncDispatcher Dispatcher
        {
            get
            {
                var ioc = MvxIoCProvider.Instance;
                return ioc != null && ioc.CanResolve<IMvxMainThreadAsyncDispatcher>() ? ioc.Resolve<IMvxMainThreadAsyncDispatcher>() : null;
            }
        }

        private static PropertyInfo GetProperty(object source, string name)
        {
            // The most derived declaration wins where a property is hidden with "new".
            for (var type = source.GetType(); type != null; type = type.BaseType)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                    return property;
            }
            return null;
        }

        /// <summary>Converts a value to the type the other side takes (text, numbers, enums, nullable).</summary>
        public static object ChangeType(object value, Type type)
        {
            if (type == null || type == typeof(object) || value == null && !type.IsValueType)
                return value;
            if (value != null && type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
                return value?.ToString();
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null || value is string text && text.Length == 0 && underlying != null)
                return underlying != null || !type.IsValueType ? null : Activator.CreateInstance(type);
            var target = underlying ?? type;
            try
            {
                if (target.IsEnum)
                    return value is string name ? Enum.Parse(target, name) : Enum.ToObject(target, value);
                if (typeof(ICommand).IsAssignableFrom(target))
                    return null;
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return target.IsValueType ? Activator.CreateInstance(target) : null;
            }
        }

        public void Dispose()
        {
            Unlisten();
            _target.ValueChanged -= OnTargetChanged;
            _target.Dispose();
        }
    }
}
