// Part of the Android stand-in (no Android counterpart): marks a managed type that plays a Java class
// of the app's Java libraries (see JNIEnv.LoadJars).
using System;

namespace Android.StandIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        /// <summary>The Java class name, e.g. "ru/selnelin/core/SelnelinSDK".</summary>
        public string Name { get; }
    }
}
