/*
 * Exposes a Java configuration class to managed code through JNI: static properties read and write
 * its integer mode constants, an instance property reads and writes its manufacturers HashMap, and
 * the other members forward calls to its Java methods. Every JNI class, field and method handle is
 * looked up on first use and cached in an IntPtr, with zero meaning not yet resolved. Instance
 * calls pick virtual or nonvirtual dispatch by comparing the runtime type with ThresholdType,
 * while the n_ callbacks let Java reach overrides in managed subclasses. UpdateConfig takes an
 * IConfigUpdateCallback, and the nested invoker wraps Java objects that implement that callback
 * type.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Android.Pushservice.Config {
	[global::Android.Runtime.RegisterAttribute ("com/baidu/android/pushservice/config/ModeConfig", DoNotGenerateAcw=true)]
	public class ModeConfig : global::Com.Baidu.Android.Pushservice.Config.BaseConfig {
		/// <summary>
		/// Holds the JNI field ID for MODE_C; it stays zero until the first get or set resolves it,
		/// and after that both accessors reuse it.
		/// </summary>
		static IntPtr MODE_C_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_C")]
		public static int ModeC {
			get {
				// The lookup uses signature "I", so the Java field must be a static int; each mode
				// constant below repeats this lazy lookup with its own cached ID.
				if (MODE_C_jfieldId == IntPtr.Zero)
					MODE_C_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_C", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_C_jfieldId);
			}
			set {
				if (MODE_C_jfieldId == IntPtr.Zero)
					MODE_C_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_C", "I");
				// Writes go straight to the Java static field, so later reads from Java code or
				// from any managed caller see the new value.
				JNIEnv.SetStaticField (class_ref, MODE_C_jfieldId, value);
			}
		}

		static IntPtr MODE_C_C_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_C_C")]
		public static int ModeCC {
			get {
				if (MODE_C_C_jfieldId == IntPtr.Zero)
					MODE_C_C_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_C_C", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_C_C_jfieldId);
			}
			set {
				if (MODE_C_C_jfieldId == IntPtr.Zero)
					MODE_C_C_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_C_C", "I");
				JNIEnv.SetStaticField (class_ref, MODE_C_C_jfieldId, value);
			}
		}

		static IntPtr MODE_C_H_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_C_H")]
		public static int ModeCH {
			get {
				if (MODE_C_H_jfieldId == IntPtr.Zero)
					MODE_C_H_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_C_H", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_C_H_jfieldId);
			}
			set {
				if (MODE_C_H_jfieldId == IntPtr.Zero)
					MODE_C_H_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_C_H", "I");
				JNIEnv.SetStaticField (class_ref, MODE_C_H_jfieldId, value);
			}
		}

		/// <summary>
		/// MODE_I and the constants after it follow the same pattern as MODE_C, each with its own
		/// cached field ID.
		/// </summary>
		static IntPtr MODE_I_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_I")]
		public static int ModeI {
			get {
				if (MODE_I_jfieldId == IntPtr.Zero)
					MODE_I_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_I", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_I_jfieldId);
			}
			set {
				if (MODE_I_jfieldId == IntPtr.Zero)
					MODE_I_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_I", "I");
				JNIEnv.SetStaticField (class_ref, MODE_I_jfieldId, value);
			}
		}

		static IntPtr MODE_I_HW_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_I_HW")]
		public static int ModeIHw {
			get {
				if (MODE_I_HW_jfieldId == IntPtr.Zero)
					MODE_I_HW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_I_HW", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_I_HW_jfieldId);
			}
			set {
				if (MODE_I_HW_jfieldId == IntPtr.Zero)
					MODE_I_HW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_I_HW", "I");
				JNIEnv.SetStaticField (class_ref, MODE_I_HW_jfieldId, value);
			}
		}

		static IntPtr MODE_I_XM_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_I_XM")]
		public static int ModeIXm {
			get {
				if (MODE_I_XM_jfieldId == IntPtr.Zero)
					MODE_I_XM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_I_XM", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_I_XM_jfieldId);
			}
			set {
				if (MODE_I_XM_jfieldId == IntPtr.Zero)
					MODE_I_XM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_I_XM", "I");
				JNIEnv.SetStaticField (class_ref, MODE_I_XM_jfieldId, value);
			}
		}

		static IntPtr MODE_O_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("MODE_O")]
		public static int ModeO {
			get {
				if (MODE_O_jfieldId == IntPtr.Zero)
					MODE_O_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_O", "I");
				return JNIEnv.GetStaticIntField  (class_ref, MODE_O_jfieldId);
			}
			set {
				if (MODE_O_jfieldId == IntPtr.Zero)
					MODE_O_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_O", "I");
				JNIEnv.SetStaticField (class_ref, MODE_O_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the instance field mManufacturers, resolved lazily like the static IDs but
		/// used with Handle, so the wrapper must already have a Java peer.
		/// </summary>
		static IntPtr mManufacturers_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("mManufacturers")]
		public global::System.Collections.IDictionary MManufacturers {
			get {
				if (mManufacturers_jfieldId == IntPtr.Zero)
					mManufacturers_jfieldId = JNIEnv.GetFieldID (class_ref, "mManufacturers", "Ljava/util/HashMap;");
				// TransferLocalRef hands the local reference from GetObjectField to the returned
				// dictionary wrapper, so no DeleteLocalRef is needed on this path.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.GetObjectField (Handle, mManufacturers_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mManufacturers_jfieldId == IntPtr.Zero)
					mManufacturers_jfieldId = JNIEnv.GetFieldID (class_ref, "mManufacturers", "Ljava/util/HashMap;");
				// The managed dictionary is turned into a temporary local JNI reference for the
				// SetField call.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mManufacturers_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even when SetField throws, so
					// repeated sets do not pile up entries in the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Filled by FindClass on the first class_ref access; every class-level JNI lookup in
		/// ModeConfig goes through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/android/pushservice/config/ModeConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds; the instance members compare GetType() with ThresholdType to choose virtual or
		/// nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ModeConfig); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether this wrapper takes over
		/// javaReference.
		/// </summary>
		protected ModeConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		unsafe protected ModeConfig (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists, for example when Java created the
			// object and the managed side is only being attached, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// One JValue slot on the stack carries the Context argument to the Java constructor.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);

			// A managed subclass needs a Java object of its own peer class, so creation goes by
			// GetType() and the signature string rather than by the cached constructor ID of
			// ModeConfig.
			if (GetType () != typeof (ModeConfig)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			// Only an exact ModeConfig reaches here; its <init> ID is cached like the other method
			// IDs.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			// SetHandle runs between StartCreateInstance and FinishCreateInstance, so the wrapper
			// already holds the new object before the constructor call completes.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getConfigVersion callback; the getter's Register
		/// attribute names GetGetConfigVersionHandler only as a string, which is why the
		/// unused-member warning is switched off around it.
		/// </summary>
		static Delegate cb_getConfigVersion;
#pragma warning disable 0169
		static Delegate GetGetConfigVersionHandler ()
		{
			if (cb_getConfigVersion == null)
				cb_getConfigVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConfigVersion);
			return cb_getConfigVersion;
		}

		/// <summary>
		/// Called from Java: finds the managed peer for native__this without taking ownership of
		/// the reference and returns its ConfigVersion, so an override in a managed subclass
		/// answers the Java call.
		/// </summary>
		static int n_GetConfigVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConfigVersion;
		}
#pragma warning restore 0169

		static IntPtr id_getConfigVersion;
		/// <summary>
		/// Virtual, so a managed subclass can override it; Java reaches that override through
		/// n_GetConfigVersion.
		/// </summary>
		public virtual unsafe int ConfigVersion {
			[global::Android.Runtime.Register ("getConfigVersion", "()I", "GetGetConfigVersionHandler")]
			get {
				if (id_getConfigVersion == IntPtr.Zero)
					id_getConfigVersion = JNIEnv.GetMethodID (class_ref, "getConfigVersion", "()I");
				// An exact ModeConfig uses a normal virtual call; for a subclass the nonvirtual
				// call runs the Java implementation in ModeConfig, so an override that calls base
				// does not loop back into itself through the callback.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getConfigVersion);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConfigVersion", "()I"));
			}
		}

		/// <summary>
		/// Same callback pattern as ConfigVersion, applied to getCurrentMode.
		/// </summary>
		static Delegate cb_getCurrentMode;
#pragma warning disable 0169
		static Delegate GetGetCurrentModeHandler ()
		{
			if (cb_getCurrentMode == null)
				cb_getCurrentMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentMode);
			return cb_getCurrentMode;
		}

		static int n_GetCurrentMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentMode;
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentMode;
		public virtual unsafe int CurrentMode {
			[global::Android.Runtime.Register ("getCurrentMode", "()I", "GetGetCurrentModeHandler")]
			get {
				if (id_getCurrentMode == IntPtr.Zero)
					id_getCurrentMode = JNIEnv.GetMethodID (class_ref, "getCurrentMode", "()I");
				// Dispatch works as in ConfigVersion; the nonvirtual branch looks up its method ID
				// on each call rather than using the cached one.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getCurrentMode);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentMode", "()I"));
			}
		}

		static Delegate cb_getHighestVersion;
#pragma warning disable 0169
		static Delegate GetGetHighestVersionHandler ()
		{
			if (cb_getHighestVersion == null)
				cb_getHighestVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHighestVersion);
			return cb_getHighestVersion;
		}

		/// <summary>
		/// Returns the managed HighestVersion to Java through the same peer lookup as
		/// n_GetConfigVersion.
		/// </summary>
		static int n_GetHighestVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HighestVersion;
		}
#pragma warning restore 0169

		static IntPtr id_getHighestVersion;
		public virtual unsafe int HighestVersion {
			[global::Android.Runtime.Register ("getHighestVersion", "()I", "GetGetHighestVersionHandler")]
			get {
				if (id_getHighestVersion == IntPtr.Zero)
					id_getHighestVersion = JNIEnv.GetMethodID (class_ref, "getHighestVersion", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getHighestVersion);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHighestVersion", "()I"));
			}
		}

		static Delegate cb_getHostPackageName;
#pragma warning disable 0169
		static Delegate GetGetHostPackageNameHandler ()
		{
			if (cb_getHostPackageName == null)
				cb_getHostPackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHostPackageName);
			return cb_getHostPackageName;
		}

		static IntPtr n_GetHostPackageName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java string reference, which is what the Java
			// caller receives.
			return JNIEnv.NewString (__this.HostPackageName);
		}
#pragma warning restore 0169

		static IntPtr id_getHostPackageName;
		public virtual unsafe string HostPackageName {
			[global::Android.Runtime.Register ("getHostPackageName", "()Ljava/lang/String;", "GetGetHostPackageNameHandler")]
			get {
				if (id_getHostPackageName == IntPtr.Zero)
					id_getHostPackageName = JNIEnv.GetMethodID (class_ref, "getHostPackageName", "()Ljava/lang/String;");
				// GetString takes over the returned local reference through TransferLocalRef and
				// converts it to a managed string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHostPackageName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHostPackageName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static method with no managed override, so it calls the Java static method directly with
		/// no dispatch choice.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/baidu/android/pushservice/config/ModeConfig;", "")]
		public static unsafe global::Com.Baidu.Android.Pushservice.Config.ModeConfig GetInstance (global::Android.Content.Context p0)
		{
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/baidu/android/pushservice/config/ModeConfig;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// TransferLocalRef passes the returned local reference to GetObject, which yields the
			// managed ModeConfig wrapper for the Java result.
			return global::Java.Lang.Object.GetObject<Com.Baidu.Android.Pushservice.Config.ModeConfig> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Each of the three proxy-mode checks calls a Java static boolean method with the given
		/// Context and returns its result unchanged.
		/// </summary>
		static IntPtr id_isHuaweiProxyMode_Landroid_content_Context_;
		[global::Android.Runtime.Register ("isHuaweiProxyMode", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsHuaweiProxyMode (global::Android.Content.Context p0)
		{
			if (id_isHuaweiProxyMode_Landroid_content_Context_ == IntPtr.Zero)
				id_isHuaweiProxyMode_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isHuaweiProxyMode", "(Landroid/content/Context;)Z");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isHuaweiProxyMode_Landroid_content_Context_, __args);
		}

		static IntPtr id_isProxyMode_Landroid_content_Context_;
		[global::Android.Runtime.Register ("isProxyMode", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsProxyMode (global::Android.Content.Context p0)
		{
			if (id_isProxyMode_Landroid_content_Context_ == IntPtr.Zero)
				id_isProxyMode_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isProxyMode", "(Landroid/content/Context;)Z");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isProxyMode_Landroid_content_Context_, __args);
		}

		static IntPtr id_isXiaomiProxyMode_Landroid_content_Context_;
		[global::Android.Runtime.Register ("isXiaomiProxyMode", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsXiaomiProxyMode (global::Android.Content.Context p0)
		{
			if (id_isXiaomiProxyMode_Landroid_content_Context_ == IntPtr.Zero)
				id_isXiaomiProxyMode_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isXiaomiProxyMode", "(Landroid/content/Context;)Z");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isXiaomiProxyMode_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Connector and callback for refreshMode, letting Java reach a managed override and get
		/// back its bool.
		/// </summary>
		static Delegate cb_refreshMode;
#pragma warning disable 0169
		static Delegate GetRefreshModeHandler ()
		{
			if (cb_refreshMode == null)
				cb_refreshMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RefreshMode);
			return cb_refreshMode;
		}

		static bool n_RefreshMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RefreshMode ();
		}
#pragma warning restore 0169

		static IntPtr id_refreshMode;
		[global::Android.Runtime.Register ("refreshMode", "()Z", "GetRefreshModeHandler")]
		public virtual unsafe bool RefreshMode ()
		{
			if (id_refreshMode == IntPtr.Zero)
				id_refreshMode = JNIEnv.GetMethodID (class_ref, "refreshMode", "()Z");
			// Dispatch choice as in ConfigVersion.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_refreshMode);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "refreshMode", "()Z"));
		}

		/// <summary>
		/// Reload follows the same pattern with no return value, so its callback is an Action
		/// rather than a Func.
		/// </summary>
		static Delegate cb_reload;
#pragma warning disable 0169
		static Delegate GetReloadHandler ()
		{
			if (cb_reload == null)
				cb_reload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reload);
			return cb_reload;
		}

		static void n_Reload (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reload ();
		}
#pragma warning restore 0169

		static IntPtr id_reload;
		[global::Android.Runtime.Register ("reload", "()V", "GetReloadHandler")]
		public virtual unsafe void Reload ()
		{
			if (id_reload == IntPtr.Zero)
				id_reload = JNIEnv.GetMethodID (class_ref, "reload", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_reload);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reload", "()V"));
		}

		static Delegate cb_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_;
#pragma warning disable 0169
		static Delegate GetUpdateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_Handler ()
		{
			if (cb_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_ == null)
				cb_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_);
			return cb_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_;
		}

		/// <summary>
		/// Both references are wrapped with DoNotTransfer because JNI still owns them during the
		/// callback; p0 is mapped to IConfigUpdateCallback, whose Register attribute names
		/// IConfigUpdateCallbackInvoker as its wrapper.
		/// </summary>
		static void n_UpdateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Baidu.Android.Pushservice.Config.ModeConfig.IConfigUpdateCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig.IConfigUpdateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConfig (p0);
		}
#pragma warning restore 0169

		static IntPtr id_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_;
		/// <summary>
		/// The Java parameter type is the nested class ModeConfig$a, exposed here as
		/// IConfigUpdateCallback.
		/// </summary>
		[global::Android.Runtime.Register ("updateConfig", "(Lcom/baidu/android/pushservice/config/ModeConfig$a;)V", "GetUpdateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_Handler")]
		public virtual unsafe void UpdateConfig (global::Com.Baidu.Android.Pushservice.Config.ModeConfig.IConfigUpdateCallback p0)
		{
			if (id_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_ == IntPtr.Zero)
				id_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_ = JNIEnv.GetMethodID (class_ref, "updateConfig", "(Lcom/baidu/android/pushservice/config/ModeConfig$a;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The callback is packed into a JValue so the Java method receives its handle.
			__args [0] = new global::Android.Runtime.JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateConfig_Lcom_baidu_android_pushservice_config_ModeConfig_a_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateConfig", "(Lcom/baidu/android/pushservice/config/ModeConfig$a;)V"), __args);
		}

		/// <summary>
		/// Wraps a Java object of class ModeConfig$a so managed code can call it through
		/// IConfigUpdateCallback.
		/// </summary>
		[global::Android.Runtime.Register ("com/baidu/android/pushservice/config/ModeConfig$a", DoNotGenerateAcw=true)]
		internal class IConfigUpdateCallbackInvoker : global::Java.Lang.Object, IConfigUpdateCallback {
			/// <summary>
			/// Resolved once when the type initializes and used only by Validate to check incoming
			/// handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/baidu/android/pushservice/config/ModeConfig$a");
			/// <summary>
			/// Per-instance global reference to the wrapped object's actual runtime class, which
			/// may be a subclass of ModeConfig$a.
			/// </summary>
			IntPtr class_ref;

			public static IConfigUpdateCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Delegates to Java.Lang.Object.GetObject, keeping the caller's ownership choice.
				return global::Java.Lang.Object.GetObject<IConfigUpdateCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs as the base constructor argument, so a handle that is not a
				// ModeConfig$a instance throws InvalidCastException before any wrapper state is
				// set up.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.baidu.android.pushservice.config.ModeConfig.a"));
				return handle;
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IConfigUpdateCallbackInvoker); }
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the global class reference; setting it to zero keeps a second Dispose
				// from deleting it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IConfigUpdateCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference from GetObjectClass is promoted to a global one so it
				// outlives this call, then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onConfigUpdated;
#pragma warning disable 0169
			static Delegate GetOnConfigUpdatedHandler ()
			{
				if (cb_onConfigUpdated == null)
					cb_onConfigUpdated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnConfigUpdated);
				return cb_onConfigUpdated;
			}

			/// <summary>
			/// Java-to-managed path for method a: finds the managed implementation behind
			/// native__this and runs its OnConfigUpdated.
			/// </summary>
			static void n_OnConfigUpdated (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Baidu.Android.Pushservice.Config.ModeConfig.IConfigUpdateCallback __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Android.Pushservice.Config.ModeConfig.IConfigUpdateCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnConfigUpdated ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Instance field, not static, because its lookup uses this instance's class_ref, which
			/// can differ between wrapped objects.
			/// </summary>
			IntPtr id_onConfigUpdated;
			public unsafe void OnConfigUpdated ()
			{
				if (id_onConfigUpdated == IntPtr.Zero)
					id_onConfigUpdated = JNIEnv.GetMethodID (class_ref, "a", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onConfigUpdated);
			}

		}

		/// <summary>
		/// Maps Java ModeConfig$a to this interface and names IConfigUpdateCallbackInvoker as the
		/// wrapper for Java objects that have no managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/baidu/android/pushservice/config/ModeConfig$a", "", "Com.Baidu.Android.Pushservice.Config.ModeConfig/IConfigUpdateCallbackInvoker")]
		public interface IConfigUpdateCallback : IJavaObject {

			/// <summary>
			/// The connector string points at GetOnConfigUpdatedHandler in the invoker, so a
			/// managed implementation of this interface runs when Java calls a.
			/// </summary>
			[global::Android.Runtime.Register ("a", "()V", "GetOnConfigUpdatedHandler:Com.Baidu.Android.Pushservice.Config.ModeConfig/IConfigUpdateCallbackInvoker, BaiduPushAndroid")]
			void OnConfigUpdated ();

		}
	}
}
