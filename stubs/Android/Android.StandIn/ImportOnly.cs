// Stand-in for namespaces the head only imports (it uses none of their types): one type each, so
// the namespace exists in this assembly.
namespace Android.Security { public static class KeyChain { } }
namespace Java.Security { public static class MessageDigest { } }
namespace Android.Support.V4.Content { public static class ContextCompat { } }
namespace Android.Support.V4.App { public static class ActivityCompat { } }
namespace Java.Util { public static class UUID { } }
namespace Android.Support.V7.Widget { public static class RecyclerView { } }
namespace Android.Telephony { public static class TelephonyManager { } }
namespace Android.Provider { public static class Settings { } }
namespace Android.Database { public interface ICursor { } }
namespace Java.Nio.Channels { public static class FileChannel { } }
