// Stand-in for MvvmCross (Android platform): the binding targets of Android views. Registered targets
// come first (TextView Text/Hint/Title, View Click and Visibility, CompoundButton Checked, spinner
// SelectedItem); any other public property of a view is bound by reflection, two-way when the view
// raises <Property>Changed or PropertyChanged naming it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Android.Text;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MvvmCross.Platforms.Android.Binding
{
    public class MvxAndroidTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly MvxTargetBindingFactoryRegistry _inner = new MvxTargetBindingFactoryRegistry();
        private readonly HashSet<(Type, string)> _registered = new HashSet<(Type, string)>();

        public void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory)
        {
            _registered.Add((targetType, targetName));
            _inner.RegisterFactory(targetType, targetName, factory);
        }

        public void RegisterDefaultProperty(Type targetType, string targetName) => _inner.RegisterDefaultProperty(targetType, targetName);

        public string DefaultPropertyName(Type targetType) => _inner.DefaultPropertyName(targetType);

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            if (target is View view && !IsRegistered(target.GetType(), targetName))
            {
                var property = FindProperty(target.GetType(), targetName);
                if (property != null && property.CanWrite)
                    return new MvxViewPropertyTargetBinding(view, property);
            }
            return _inner.CreateBinding(target, targetName);
        }

        private bool IsRegistered(Type type, string targetName)
        {
            for (; type != null; type = type.BaseType)
                if (_registered.Contains((type, targetName)))
                    return true;
            return false;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                    return property;
            }
            return null;
        }

        /// <summary>
        /// Only these few targets are registered in this stub, while MvvmCross's Android registry
        /// also adds many more, such as View Visible and Hidden, SeekBar Progress and SearchView
        /// Query.
        /// </summary>
        public void FillDefaults()
        {
            RegisterFactory(typeof(TextView), "Text", t => new MvxConventionTargetBinding<TextView, string>((TextView)t,
                (v, value) =>
                {
                    if ((v.Text ?? "") != (value ?? ""))
                        v.Text = value;
                },
                (v, changed) =>
                {
                    EventHandler<TextChangedEventArgs> handler = (s, e) => changed(v.Text);
                    v.TextChanged += handler;
                    return () => v.TextChanged -= handler;
                },
                t is EditText ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay));
            RegisterFactory(typeof(CompoundButton), "Checked", t => new MvxConventionTargetBinding<CompoundButton, bool>((CompoundButton)t,
                (v, value) =>
                {
                    if (v.Checked != value)
                        v.Checked = value;
                },
                (v, changed) =>
                {
                    EventHandler<CompoundButton.CheckedChangeEventArgs> handler = (s, e) => changed(v.Checked);
                    v.CheckedChange += handler;
                    return () => v.CheckedChange -= handler;
                },
                MvxBindingMode.TwoWay));
            RegisterFactory(typeof(View), "Click", t => new MvxViewClickBinding((View)t));
            RegisterFactory(typeof(MvxSpinner), "SelectedItem", t => new MvxConventionTargetBinding<MvxSpinner, object>((MvxSpinner)t,
                (v, value) => v.SelectItem(value),
                (v, changed) =>
                {
                    EventHandler<AdapterView.ItemSelectedEventArgs> handler = (s, e) => changed(v.Adapter.GetRawItem(e.Position));
                    v.ItemSelected += handler;
                    return () => v.ItemSelected -= handler;
                },
                MvxBindingMode.TwoWay));

            RegisterDefaultProperty(typeof(View), "Visibility");
            RegisterDefaultProperty(typeof(TextView), "Text");
            RegisterDefaultProperty(typeof(Button), "Click");
            RegisterDefaultProperty(typeof(CompoundButton), "Checked");
            RegisterDefaultProperty(typeof(MvxSpinner), "ItemsSource");
            RegisterDefaultProperty(typeof(MvxRecyclerView), "ItemsSource");
        }
    }

    /// <summary>Runs the bound command on a click; the view is enabled while the command can run.</summary>
    public class MvxViewClickBinding : MvxTargetBinding
    {
        private ICommand _command;

        public MvxViewClickBinding(View view) : base(view)
        {
            view.Click += OnClick;
        }

        private View View => (View)Target;

        public override Type TargetValueType => typeof(ICommand);

        public override void SetValue(object value)
        {
            if (_command != null)
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            _command = value as ICommand;
            if (_command != null)
                _command.CanExecuteChanged += OnCanExecuteChanged;
            OnCanExecuteChanged(null, EventArgs.Empty);
        }

        private void OnCanExecuteChanged(object sender, EventArgs e) => View.Enabled = _command != null && _command.CanExecute(null);

        private void OnClick(object sender, EventArgs e)
        {
            if (_command != null && _command.CanExecute(null))
                _command.Execute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            View.Click -= OnClick;
            if (_command != null)
                _command.CanExecuteChanged -= OnCanExecuteChanged;
        }
    }

    /// <summary>A view's public property; two-way when the view reports its changes by an event.</summary>
    public class MvxViewPropertyTargetBinding : MvxTargetBinding
    {
        private readonly PropertyInfo _property;
        private readonly EventInfo _changed;
        private Delegate _handler;

        public MvxViewPropertyTargetBinding(View view, PropertyInfo property) : base(view)
        {
            _property = property;
            var type = view.GetType();
            _changed = type.GetEvent(property.Name + "Changed") ?? type.GetEvent(nameof(INotifyPropertyChanged.PropertyChanged));
        }

        public override Type TargetValueType => _property.PropertyType;

        public override MvxBindingMode DefaultMode => _changed == null ? MvxBindingMode.OneWay : MvxBindingMode.TwoWay;

        public override void SetValue(object value) => _property.SetValue(Target, value);

        public override void SubscribeToEvents()
        {
            if (_changed == null || _handler != null)
                return;
            var parameters = Array.ConvertAll(_changed.EventHandlerType.GetMethod("Invoke").GetParameters(), p => Expression.Parameter(p.ParameterType));
            var args = parameters.Length > 1 ? (Expression)Expression.Convert(parameters[1], typeof(object)) : Expression.Constant(null);
            var call = Expression.Call(Expression.Constant(this), typeof(MvxViewPropertyTargetBinding).GetMethod(nameof(OnChanged), BindingFlags.NonPublic | BindingFlags.Instance), args);
            _handler = Expression.Lambda(_changed.EventHandlerType, call, parameters).Compile();
            _changed.AddEventHandler(Target, _handler);
        }

        private void OnChanged(object args)
        {
            if (args is PropertyChangedEventArgs e && !string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != _property.Name)
                return;
            FireValueChanged(_property.GetValue(Target));
        }

        protected override void Dispose(bool isDisposing)
        {
            if (_handler != null)
                _changed.RemoveEventHandler(Target, _handler);
        }
    }
}
