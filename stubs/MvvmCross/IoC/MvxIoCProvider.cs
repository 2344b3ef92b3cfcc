// Stand-in for MvvmCross (core): an IoC container with singletons (instances or lazy factories),
// per-resolve types and constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Base;
using MvvmCross.Exceptions;

namespace MvvmCross.IoC
{
    public class MvxIoCProvider : MvxSingleton<IMvxIoCProvider>, IMvxIoCProvider
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();

        public static IMvxIoCProvider Initialize()
        {
            lock (typeof(MvxIoCProvider))
            {
                return Instance ?? new MvxIoCProvider();
            }
        }

        public bool CanResolve<T>() where T : class => CanResolve(typeof(T));

        public bool CanResolve(Type type)
        {
            lock (_lock)
                return _resolvers.ContainsKey(type);
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> resolver;
            lock (_lock)
                _resolvers.TryGetValue(type, out resolver);
            if (resolver != null)
                return resolver();
            // An unregistered concrete type is built here instead of failing, so TryResolve also
            // succeeds for it; the MvvmCross container throws MvxIoCResolveException for a type
            // with no registration.
            if (type.IsInterface || type.IsAbstract)
                throw new MvxIoCResolveException("Failed to resolve type " + type.FullName);
            return IoCConstruct(type);
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            if (CanResolve<T>() || !(typeof(T).IsInterface || typeof(T).IsAbstract))
            {
                resolved = Resolve<T>();
                return true;
            }
            resolved = null;
            return false;
        }

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        /// <summary>Builds the type through its widest public constructor whose parameters all resolve.</summary>
        public object IoCConstruct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length);
            // Falls back to narrower constructors when a wider one has parameters that cannot be
            // injected; the MvvmCross container tries only the constructor with the most
            // parameters.
            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => CanInject(p)))
                    continue;
                var values = parameters.Select(p => CanInject(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue).ToArray();
                try
                {
                    return constructor.Invoke(values);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException ?? ex;
                }
            }
            throw new MvxIoCResolveException("Failed to construct " + type.FullName + ": no constructor whose parameters can be resolved");
        }

        private bool CanInject(ParameterInfo parameter) => CanInject(parameter.ParameterType) || parameter.HasDefaultValue;

        private bool CanInject(Type type) => CanResolve(type) || (type.IsClass && !type.IsAbstract && type != typeof(string) && !type.IsPrimitive);

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
            => RegisterSingleton(typeof(TInterface), theObject);

        public void RegisterSingleton(Type type, object theObject)
        {
            lock (_lock)
                _resolvers[type] = () => theObject;
        }

        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class
        {
            var gate = new object();
            TInterface instance = null;
            Func<object> resolver = () =>
            {
                lock (gate)
                    return instance ??= theConstructor();
            };
            lock (_lock)
                _resolvers[typeof(TInterface)] = resolver;
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
            => RegisterType(typeof(TFrom), typeof(TTo));

        public void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            lock (_lock)
                _resolvers[typeof(TInterface)] = () => constructor();
        }

        public void RegisterType(Type from, Type to)
        {
            lock (_lock)
                _resolvers[from] = () => IoCConstruct(to);
        }
    }

    public class MvxIoCResolveException : MvxException
    {
        public MvxIoCResolveException(string message) : base(message)
        {
        }
    }
}
