// Stand-in for MvvmCross (core): plugins, found by their [MvxPlugin] attribute and loaded once.
using System;

namespace MvvmCross.Plugin
{
    public interface IMvxPlugin
    {
        void Load();
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class MvxPluginAttribute : Attribute
    {
    }
}
