// Stand-in for Android.Runtime outside JNI: the unhandled-exception hook, Java-backed
// dictionaries, the Register attribute and the resource id manager.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static void Raise(RaiseThrowableEventArgs args)
        {
            UnhandledExceptionRaiser?.Invoke(null, args);
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>Library resource ids need no updating here: the app's ids are final.</summary>
        public static void UpdateIdValues() { }
    }

    /// <summary>A java.util.HashMap seen from .NET.</summary>
    public class JavaDictionary : Java.Lang.Object
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return (IDictionary)JNIEnv.Target(handle);
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            return dictionary == null ? IntPtr.Zero : JNIEnv.NewRef(dictionary);
        }
    }

    public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
    {
        /// <summary>
        /// Entries stay in this .NET Dictionary in this stub; in Xamarin.Android they live in the
        /// Java HashMap and every call goes through JNI.
        /// </summary>
        readonly Dictionary<K, V> items = new Dictionary<K, V>();

        public JavaDictionary() { }
        public JavaDictionary(IDictionary<K, V> items) { foreach (var pair in items) this.items[pair.Key] = pair.Value; }

        public V this[K key] { get => items[key]; set => items[key] = value; }
        public ICollection<K> Keys => items.Keys;
        public ICollection<V> Values => items.Values;
        public int Count => items.Count;
        public bool IsReadOnly => false;
        public void Add(K key, V value) => items.Add(key, value);
        public void Add(KeyValuePair<K, V> item) => items.Add(item.Key, item.Value);
        public void Clear() => items.Clear();
        public bool Contains(KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>)items).Contains(item);
        public bool ContainsKey(K key) => items.ContainsKey(key);
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>)items).CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => items.GetEnumerator();
        public bool Remove(K key) => items.Remove(key);
        public bool Remove(KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>)items).Remove(item);
        public bool TryGetValue(K key, out V value) => items.TryGetValue(key, out value);
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
