// Stand-in for MvvmCross (binding): target bindings (what a binding writes to on the view side) and
// the registry that the platform fills with view-specific targets and default target names.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;

namespace MvvmCross.Binding.Bindings.Target
{
    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetValueType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        void SubscribeToEvents();
        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        protected object Target { get; }

        public abstract Type TargetValueType { get; }

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public abstract void SetValue(object value);

        public virtual void SubscribeToEvents()
        {
        }

        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        /// <summary>Called by a target when the user changed its value, for two-way bindings.</summary>
        protected void FireValueChanged(object newValue) => ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    /// <summary>A typed target: set by an action, optionally reporting user changes through a subscription.</summary>
    public class MvxConventionTargetBinding<TTarget, TValue> : MvxTargetBinding where TTarget : class
    {
        private readonly Action<TTarget, TValue> _setter;
        private readonly Func<TTarget, Action<TValue>, Action> _subscribe;
        private readonly MvxBindingMode _defaultMode;
        private Action _unsubscribe;

        public MvxConventionTargetBinding(TTarget target, Action<TTarget, TValue> setter,
            Func<TTarget, Action<TValue>, Action> subscribe = null, MvxBindingMode defaultMode = MvxBindingMode.OneWay)
            : base(target)
        {
            _setter = setter;
            _subscribe = subscribe;
            _defaultMode = defaultMode;
        }

        public override Type TargetValueType => typeof(TValue);

        public override MvxBindingMode DefaultMode => _defaultMode;

        public override void SetValue(object value) => _setter((TTarget)Target, value is TValue typed ? typed : default);

        public override void SubscribeToEvents()
        {
            if (_subscribe != null && _unsubscribe == null)
                _unsubscribe = _subscribe((TTarget)Target, v => FireValueChanged(v));
        }

        protected override void Dispose(bool isDisposing)
        {
            _unsubscribe?.Invoke();
            _unsubscribe = null;
        }
    }

    /// <summary>Writes a public property by reflection.</summary>
    public class MvxPropertyInfoTargetBinding : MvxTargetBinding
    {
        private readonly PropertyInfo _property;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo property) : base(target)
        {
            _property = property;
        }

        public override Type TargetValueType => _property.PropertyType;

        /// <summary>
        /// Only writes the property and never raises ValueChanged, so a two-way binding gets no
        /// view-side changes through it; MvvmCross also has property targets that listen for a
        /// matching changed event.
        /// </summary>
        public override void SetValue(object value) => _property.SetValue(Target, value);
    }

    /// <summary>Runs a bound command when the target's event fires (for example a click).</summary>
    public class MvxEventCommandTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _event;
        private readonly Delegate _handler;
        private ICommand _command;

        public MvxEventCommandTargetBinding(object target, EventInfo eventInfo) : base(target)
        {
            _event = eventInfo;
            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = Array.ConvertAll(invoke.GetParameters(), p => System.Linq.Expressions.Expression.Parameter(p.ParameterType));
            var call = System.Linq.Expressions.Expression.Call(System.Linq.Expressions.Expression.Constant(this),
                typeof(MvxEventCommandTargetBinding).GetMethod(nameof(Fire), BindingFlags.NonPublic | BindingFlags.Instance));
            _handler = System.Linq.Expressions.Expression.Lambda(eventInfo.EventHandlerType, call, parameters).Compile();
            _event.AddEventHandler(target, _handler);
        }

        public override Type TargetValueType => typeof(ICommand);

        public override void SetValue(object value) => _command = value as ICommand;

        private void Fire()
        {
            if (_command != null && _command.CanExecute(null))
                _command.Execute(null);
        }

        protected override void Dispose(bool isDisposing) => _event.RemoveEventHandler(Target, _handler);
    }

    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory);
        void RegisterDefaultProperty(Type targetType, string targetName);
        string DefaultPropertyName(Type targetType);
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    /// <summary>
    /// Finds a target by the target object's type (nearest registered base first), then a public
    /// property, then an event (bound to a command).
    /// </summary>
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> _factories = new Dictionary<(Type, string), Func<object, IMvxTargetBinding>>();
        private readonly Dictionary<Type, string> _defaults = new Dictionary<Type, string>();

        public void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory)
            => _factories[(targetType, targetName)] = factory;

        public void RegisterDefaultProperty(Type targetType, string targetName) => _defaults[targetType] = targetName;

        public string DefaultPropertyName(Type targetType)
        {
            for (var type = targetType; type != null; type = type.BaseType)
                if (_defaults.TryGetValue(type, out var name))
                    return name;
            return null;
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
                if (_factories.TryGetValue((type, targetName), out var factory))
                    return factory(target);

            var property = target.GetType().GetProperty(targetName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
                return new MvxPropertyInfoTargetBinding(target, property);
            var eventInfo = target.GetType().GetEvent(targetName, BindingFlags.Public | BindingFlags.Instance);
            if (eventInfo != null)
                return new MvxEventCommandTargetBinding(target, eventInfo);
            // This stub throws when no factory, writable property or event matches, while the
            // MvvmCross registry gives null for a target name it cannot bind.
            throw new InvalidOperationException("No binding target " + targetName + " on " + target.GetType().FullName);
        }
    }
}
