// Stand-in for Mono.Android's Android.Runtime.JavaList<T> and JavaDictionary<K, V>: live views of a
// java.util.List / java.util.Map held in the JNI table (see JNIEnv), converting elements both ways.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    /// <summary>
    /// JavaList and JavaDictionary fetch the managed list or map behind their handle from JNIEnv on
    /// every access, and convert each element, key and value through JNIEnv.ToJava and FromJava.
    /// They therefore act as live views rather than copies. FromJniHandle gives null for a zero
    /// handle, and ToLocalJniHandle goes the other way through the same table. Keys and Values are
    /// the exception: each read builds a new list, so later changes to the map don't show in them.
    /// </summary>
    public class JavaList<T> : Java.Lang.Object, IList<T>
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        IList List => (IList)JNIEnv.Value(Handle);

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            handle == IntPtr.Zero ? null : new JavaList<T>(handle, transfer);

        public static IntPtr ToLocalJniHandle(IList<T> items) => JNIEnv.Handle(JNIEnv.ToJava(items));

        public T this[int index] {
            get => (T)JNIEnv.FromJava(List[index], typeof(T));
            set => List[index] = JNIEnv.ToJava(value);
        }

        public int Count => List.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => List.Add(JNIEnv.ToJava(item));
        public void Clear() => List.Clear();
        public bool Contains(T item) => IndexOf(item) >= 0;
        public int IndexOf(T item) => List.IndexOf(JNIEnv.ToJava(item));
        public void Insert(int index, T item) => List.Insert(index, JNIEnv.ToJava(item));
        public void RemoveAt(int index) => List.RemoveAt(index);

        public bool Remove(T item)
        {
            var index = IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
            return index >= 0;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
    {
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        IDictionary Map => (IDictionary)JNIEnv.Value(Handle);

        static K Key(object key) => (K)JNIEnv.FromJava(key, typeof(K));
        static V Val(object value) => (V)JNIEnv.FromJava(value, typeof(V));

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            handle == IntPtr.Zero ? null : new JavaDictionary<K, V>(handle, transfer);

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => JNIEnv.Handle(JNIEnv.ToJava(dictionary));

        public V this[K key] {
            get => TryGetValue(key, out var value) ? value : throw new KeyNotFoundException($"{key}");
            set => Map[JNIEnv.ToJava(key)] = JNIEnv.ToJava(value);
        }

        public ICollection<K> Keys => Map.Keys.Cast<object>().Select(Key).ToList();
        public ICollection<V> Values => Map.Values.Cast<object>().Select(Val).ToList();
        public int Count => Map.Count;
        public bool IsReadOnly => false;
        public void Add(K key, V value) => Map.Add(JNIEnv.ToJava(key), JNIEnv.ToJava(value));
        public void Add(KeyValuePair<K, V> item) => Add(item.Key, item.Value);
        public void Clear() => Map.Clear();
        public bool ContainsKey(K key) => Map.Contains(JNIEnv.ToJava(key));
        public bool Contains(KeyValuePair<K, V> item) => TryGetValue(item.Key, out var value) && Equals(value, item.Value);
        public bool Remove(KeyValuePair<K, V> item) => Contains(item) && Remove(item.Key);

        public bool Remove(K key)
        {
            var had = ContainsKey(key);
            Map.Remove(JNIEnv.ToJava(key));
            return had;
        }

        public bool TryGetValue(K key, out V value)
        {
            var javaKey = JNIEnv.ToJava(key);
            var has = Map.Contains(javaKey);
            value = has ? Val(Map[javaKey]) : default;
            return has;
        }

        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            foreach (DictionaryEntry entry in Map)
                yield return new KeyValuePair<K, V>(Key(entry.Key), Val(entry.Value));
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
