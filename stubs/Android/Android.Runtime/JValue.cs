// Stand-in for Mono.Android's Android.Runtime.JValue: one JNI argument (a primitive or a handle).
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() => z = value;
        public JValue(sbyte value) : this() => b = value;
        public JValue(char value) : this() => c = value;
        public JValue(short value) : this() => s = value;
        public JValue(int value) : this() => i = value;
        public JValue(long value) : this() => j = value;
        public JValue(float value) : this() => f = value;
        public JValue(double value) : this() => d = value;
        public JValue(IntPtr value) : this() => l = value;
        public JValue(IJavaObject value) : this() => l = JNIEnv.ToLocalJniHandle(value);

        internal static JValue From(object value) => value switch {
            bool v => new JValue(v), sbyte v => new JValue(v), char v => new JValue(v), short v => new JValue(v),
            int v => new JValue(v), long v => new JValue(v), float v => new JValue(v), _ => new JValue((double)value),
        };

        internal object Get(char kind) => kind switch {
            'Z' => z, 'B' => b, 'C' => c, 'S' => s, 'I' => i, 'J' => j, 'F' => f, 'D' => d, _ => l,
        };
    }
}
