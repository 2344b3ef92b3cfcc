// Stand-in for MvvmCross (binding): a view's binding context (its data context and its bindings)
// and the ways a view adds bindings to it.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        event EventHandler DataContextChanged;
        void RegisterBinding(object target, IMvxUpdateableBinding binding);
        void ClearBindings(object target);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<(object Target, IMvxUpdateableBinding Binding)> _bindings = new List<(object, IMvxUpdateableBinding)>();
        private object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value))
                    return;
                _dataContext = value;
                foreach (var (_, binding) in _bindings.ToList())
                    binding.DataContext = value;
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            _bindings.Add((target, binding));
            binding.DataContext = _dataContext;
        }

        public void ClearBindings(object target)
        {
            foreach (var entry in _bindings.Where(b => ReferenceEquals(b.Target, target)).ToList())
            {
                entry.Binding.Dispose();
                _bindings.Remove(entry);
            }
        }

        public void ClearAllBindings()
        {
            foreach (var (_, binding) in _bindings)
                binding.Dispose();
            _bindings.Clear();
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            where TOwner : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);

        /// <summary>Binds each target by its binding text, as a layout's MvxBind attribute does.</summary>
        public static void AddBindings(this IMvxBindingContextOwner owner, IDictionary<object, string> bindingMap)
        {
            foreach (var pair in bindingMap)
                AddBindings(owner, pair.Key, pair.Value);
        }

        /// <summary>Binds each target of the map by its binding text, registered under the given clear key.</summary>
        public static void AddBindings(this IMvxBindingContextOwner owner, object clearKey, IDictionary<object, string> bindingMap)
        {
            foreach (var pair in bindingMap)
                foreach (var description in MvxBindingDescription.Parse(pair.Value))
                    owner.BindingContext.RegisterBinding(clearKey, new MvxFullBinding(pair.Key, description));
        }

        public static void AddBindings(this IMvxBindingContextOwner owner, object target, string bindingText)
        {
            foreach (var description in MvxBindingDescription.Parse(bindingText))
                owner.BindingContext.RegisterBinding(target, new MvxFullBinding(target, description));
        }
    }
}
