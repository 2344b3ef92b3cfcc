// Stand-in for MvvmCross (core): singletons that register themselves on construction.
using System;
using System.Collections.Generic;
using MvvmCross.Exceptions;

namespace MvvmCross.Base
{
    public abstract class MvxSingleton : IDisposable
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();

        protected MvxSingleton()
        {
            lock (Singletons)
                Singletons.Add(this);
        }

        /// <summary>Forgets every singleton (the container among them), as a fresh process would start.</summary>
        public static void ClearAllSingletons()
        {
            lock (Singletons)
            {
                foreach (var singleton in Singletons.ToArray())
                    singleton.Dispose();
                Singletons.Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected abstract void Dispose(bool isDisposing);
    }

    public abstract class MvxSingleton<TInterface> : MvxSingleton where TInterface : class
    {
        public static TInterface Instance { get; private set; }

        protected MvxSingleton()
        {
            if (Instance != null)
                throw new MvxException("You cannot create more than one instance of MvxSingleton");
            Instance = this as TInterface;
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && ReferenceEquals(Instance, this))
                Instance = null;
        }
    }
}
