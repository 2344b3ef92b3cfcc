// Stand-in for Mono.Android's java.lang boxed values (Integer, Long, Double, Float, Boolean, String as
// ICharSequence), Class, IRunnable and Runtime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Java.Lang
{
    public interface ICharSequence : Android.Runtime.IJavaObject, IEnumerable<char>
    {
        char CharAt(int index);
        int Length();
        string ToString();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value) => this.value = value ?? "";

        public char CharAt(int index) => value[index];
        public int Length() => value.Length;
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>As in Mono.Android, a boxed number converts (IConvertible) as the .NET value it holds, so a view's
    /// Tag passes to a command taking that value.</summary>
    public abstract class Number : Object, IConvertible
    {
        public abstract double DoubleValue();
        public virtual int IntValue() => (int)DoubleValue();
        public virtual long LongValue() => (long)DoubleValue();
        /// <summary>
        /// Values compare with ==, so NaN never equals itself and 0.0 equals -0.0, the reverse of
        /// Java's Double and Float equals.
        /// </summary>
        public override bool Equals(object obj) => obj is Number n && n.GetType() == GetType() && n.DoubleValue() == DoubleValue();
        public override int GetHashCode() => DoubleValue().GetHashCode();
        /// <summary>
        /// Double and Float print through .NET formatting: 1.0 prints as 1, and a Float of 0.1
        /// widens to 0.10000000149011612, where Java prints 1.0 and 0.1.
        /// </summary>
        public override string ToString() => DoubleValue().ToString(CultureInfo.InvariantCulture);

        /// <summary>The .NET value held.</summary>
        protected virtual IConvertible Value => DoubleValue();

        TypeCode IConvertible.GetTypeCode() => Value.GetTypeCode();
        bool IConvertible.ToBoolean(IFormatProvider provider) => Value.ToBoolean(provider);
        byte IConvertible.ToByte(IFormatProvider provider) => Value.ToByte(provider);
        char IConvertible.ToChar(IFormatProvider provider) => Value.ToChar(provider);
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => Value.ToDateTime(provider);
        decimal IConvertible.ToDecimal(IFormatProvider provider) => Value.ToDecimal(provider);
        double IConvertible.ToDouble(IFormatProvider provider) => Value.ToDouble(provider);
        short IConvertible.ToInt16(IFormatProvider provider) => Value.ToInt16(provider);
        int IConvertible.ToInt32(IFormatProvider provider) => Value.ToInt32(provider);
        long IConvertible.ToInt64(IFormatProvider provider) => Value.ToInt64(provider);
        sbyte IConvertible.ToSByte(IFormatProvider provider) => Value.ToSByte(provider);
        float IConvertible.ToSingle(IFormatProvider provider) => Value.ToSingle(provider);
        string IConvertible.ToString(IFormatProvider provider) => Value.ToString(provider);
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) => Value.ToType(conversionType, provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => Value.ToUInt16(provider);
        uint IConvertible.ToUInt32(IFormatProvider provider) => Value.ToUInt32(provider);
        ulong IConvertible.ToUInt64(IFormatProvider provider) => Value.ToUInt64(provider);
    }

    public sealed class Integer : Number
    {
        readonly int value;
        public Integer(int value) => this.value = value;
        public static Class Type => Class.FromType(typeof(int));
        public override double DoubleValue() => value;
        public override int IntValue() => value;
        public override long LongValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
        protected override IConvertible Value => value;
        public static explicit operator int(Integer value) => value.value;
    }

    public sealed class Long : Number
    {
        readonly long value;
        public Long(long value) => this.value = value;
        public override double DoubleValue() => value;
        public override int IntValue() => (int)value;
        public override long LongValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
        protected override IConvertible Value => value;
        public static explicit operator long(Long value) => value.value;
    }

    public sealed class Double : Number
    {
        readonly double value;
        public Double(double value) => this.value = value;
        public override double DoubleValue() => value;
        public static explicit operator double(Double value) => value.value;
    }

    public sealed class Float : Number
    {
        readonly float value;
        public Float(float value) => this.value = value;
        public override double DoubleValue() => value;
    }

    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) => this.value = value;
        public static Class Type => Class.FromType(typeof(bool));
        public bool BooleanValue() => value;
        public override bool Equals(object obj) => obj is Boolean b && b.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value ? "true" : "false";
        public static explicit operator bool(Boolean value) => value.value;
    }

    public sealed class Class : Object
    {
        Class(System.Type type) => Type = type;

        public System.Type Type { get; }
        /// <summary>
        /// FullName gives .NET names, so Integer.Type's name is System.Int32 where Java gives int.
        /// </summary>
        public string Name => Type.FullName;

        public static Class FromType(System.Type type) => new Class(type);
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => throw new NoSuchMethodException();
        public Reflect.Field GetDeclaredField(string name) => throw new NoSuchFieldException();
    }

    public interface IRunnable : Android.Runtime.IJavaObject
    {
        void Run();
    }

    public sealed class Runtime : Object
    {
        static readonly Runtime runtime = new Runtime();
        public static Runtime GetRuntime() => runtime;
        /// <summary>
        /// This is the GC's total available memory, not the heap ceiling that Java's maxMemory
        /// reports.
        /// </summary>
        public long MaxMemory() => GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
        /// <summary>
        /// This counts bytes currently allocated, whereas Java's totalMemory counts the whole heap,
        /// free part included.
        /// </summary>
        public long TotalMemory() => GC.GetTotalMemory(false);
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
