// Stand-in for MvvmCross (binding): the fluent way to describe bindings in code
// (set.Bind(view).For(v => v.Text).To(vm => vm.Name).WithConversion("X").TwoWay(); set.Apply()).
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MvvmCross.Binding.Bindings;
using MvvmCross.Converters;

namespace MvvmCross.Binding.BindingContext
{
    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        private readonly TOwner _owner;
        private readonly List<IMvxApplicableBinding> _descriptions = new List<IMvxApplicableBinding>();

        public MvxFluentBindingDescriptionSet(TOwner owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            _descriptions.Add(description);
            return description;
        }

        public void Apply()
        {
            foreach (var description in _descriptions)
                description.Apply(_owner.BindingContext);
            _descriptions.Clear();
        }
    }

    internal interface IMvxApplicableBinding
    {
        void Apply(IMvxBindingContext context);
    }

    public class MvxFluentBindingDescription<TTarget, TSource> : IMvxApplicableBinding
        where TTarget : class
    {
        private readonly TTarget _target;
        private readonly MvxBindingDescription _description = new MvxBindingDescription();

        public MvxFluentBindingDescription(TTarget target)
        {
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            _description.TargetName = targetPropertyName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
        {
            _description.TargetName = PathOf(targetProperty.Body);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePath)
        {
            _description.SourcePath = sourcePath;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            _description.SourcePath = PathOf(sourceProperty.Body);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> OneWay() => Mode(MvxBindingMode.OneWay);

        public MvxFluentBindingDescription<TTarget, TSource> TwoWay() => Mode(MvxBindingMode.TwoWay);

        public MvxFluentBindingDescription<TTarget, TSource> OneTime() => Mode(MvxBindingMode.OneTime);

        public MvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
        {
            _description.Mode = mode;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            _description.ConverterName = converterName;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            _description.Converter = converter;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        void IMvxApplicableBinding.Apply(IMvxBindingContext context)
            => context.RegisterBinding(_target, new MvxFullBinding(_target, _description));

        /// <summary>
        /// Only member accesses and casts build the path in this stub: the walk stops at the first
        /// other node, so vm =&gt; vm.Items[2].Name gives "Name". MvvmCross's own expression
        /// parsing also keeps indexers such as Items[2].
        /// </summary>
        private static string PathOf(Expression expression)
        {
            var parts = new List<string>();
            while (true)
            {
                if (expression is UnaryExpression unary)
                    expression = unary.Operand;
                else if (expression is MemberExpression member)
                {
                    parts.Insert(0, member.Member.Name);
                    expression = member.Expression;
                }
                else
                    break;
            }
            return string.Join(".", parts);
        }
    }
}
