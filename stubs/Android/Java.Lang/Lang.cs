// Stand-in for Java.Lang: the base of every Java object (a handle in the JNI table), exceptions,
// and Thread, which really runs its runnable on a new thread.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        IntPtr handle;
        readonly bool madeHere;

        public Object() { madeHere = true; }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            // The transfer argument is ignored here; Xamarin.Android uses it to decide whether to
            // take over or release the passed reference.
            this.handle = handle;
            if (handle != IntPtr.Zero) JNIEnv.Bind(handle, this);
        }

        /// <summary>Objects made in .NET get their handle when first asked for it.</summary>
        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && madeHere) handle = JNIEnv.NewRef(this);
                return handle;
            }
            private set { handle = value; }
        }

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass(GetType().FullName.Replace('.', '/'));
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            if (value != IntPtr.Zero) JNIEnv.Bind(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero) JNIEnv.DeleteGlobalRef(handle);
            handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero) return null;
            if (JNIEnv.Peer(handle) is T peer) return peer;
            // An interface type with no bound peer gives null in this stub, whereas
            // Xamarin.Android wraps the handle in that interface's invoker type.
            if (typeof(T).IsInterface) return null;
            // The bound type's (IntPtr, JniHandleOwnership) constructor wraps the Java object.
            return (T)Activator.CreateInstance(typeof(T), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception inner) : base(message, inner) { }

        public virtual void PrintStackTrace()
        {
            Console.Error.WriteLine(this);
        }
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action handler;
        public Runnable(Action handler) { this.handler = handler; }
        public void Run() => handler();
    }

    public class Thread : Object
    {
        readonly IRunnable runnable;
        public Thread(IRunnable runnable) { this.runnable = runnable; }

        public virtual void Start()
        {
            new System.Threading.Thread(() =>
            {
                try { runnable.Run(); }
                catch (System.Exception ex) { Android.StandIn.MainThread.Uncaught(ex); }
            }) { IsBackground = true }.Start();
        }
    }
}
