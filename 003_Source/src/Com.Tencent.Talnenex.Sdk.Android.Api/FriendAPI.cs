/*
 * Wraps a Java object so .NET code can call its friend-related methods through JNI, and lets Java
 * calls reach managed overrides. Each public virtual method looks up and caches a Java method ID
 * in a static field. It then converts string arguments into Java local references and packs every
 * argument, in signature order, into a JValue array. Finally it invokes the Java method on Handle
 * and deletes the string references. In the other direction, each Get…Handler method builds and
 * caches a delegate over an n_… method, which turns raw JNI pointers back into managed objects and
 * calls the virtual method. The class reference, method IDs and delegates are static and shared by
 * every instance.
 */
using Android.Runtime;
using System;
using Android.Content;
namespace Com.Tencent.Talnenex.Sdk.Android.Api
{
	/// <summary>
	/// Ties this managed type to the named Java class for the Android runtime.
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this class itself,
	/// because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register( "com/tencent/talnenex/sdk/android/api/FriendAPI", DoNotGenerateAcw=true)]
	public class FriendAPI
	: global::Com.Tencent.Talnenex.Sdk.Android.Api.BaseAPI
	{
		/// <summary>
		/// Holds the Java class reference once JNIEnv.FindClass has resolved it. It stays
		/// IntPtr.Zero until class_ref is first read, and is then reused by every instance.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passing the field by ref lets FindClass fill it on first use and return the stored value
		/// afterwards, so the class lookup by name happens only while the field is zero.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/FriendAPI", ref java_class_handle);
			}
		}
		/// <summary>
		/// Each wrapper method hands this class reference to CallNonvirtualVoidMethod when the call
		/// comes from a managed subclass, so the Java implementation declared on this class is the
		/// one that runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper method compares this type with GetType(). An exact match means the object
		/// is a plain FriendAPI and a normal virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FriendAPI); }
		}

		/// <summary>
		/// Used when an existing Java object is surfaced to managed code. transfer tells the base
		/// class whether this wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected FriendAPI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Cached method ID of the Java constructor that takes an AccountModel. Only the exact-type
		/// path below fills it, and it is reused for every later construction.
		/// </summary>
		static IntPtr id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_;
		/// <summary>
		/// Maps this constructor to the Java constructor "&lt;init&gt;" with one AccountModel
		/// parameter and a void return.
		/// </summary>
		[Register (".ctor", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", "")]
		public unsafe FriendAPI (global::Com.Tencent.Talnenex.Sdk.Android.Model.AccountModel p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java peer already exists, for example when the Java
			// side created the object and the runtime is building its managed twin. Returning
			// avoids allocating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be an instance of the subclass's own
			// Java peer type. The lookup therefore goes by GetType() and the signature string,
			// because the cached ID belongs to this class only and cannot construct another class.
			if (GetType () != typeof (FriendAPI)) {
				// StartCreateInstance allocates the Java object without running its constructor,
				// and SetHandle binds that local reference to this managed object, taking
				// ownership of it (TransferLocalRef).
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// The constructor runs only after SetHandle, so any Java code that calls back into
				// managed code during construction already finds this object.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0));
				return;
			}

			// Resolve the constructor ID once. If the Java class lacks a matching constructor,
			// GetMethodID fails here, before any object is allocated.
			if (id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ == IntPtr.Zero)
				id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V");
			// Exact-type path: allocate and construct an instance of this class itself, using the
			// cached class reference and constructor ID in the same start, bind, finish order as
			// above.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0));
		}
		/// <summary>
		/// Holds the delegate that forwards Java calls of addFriend into managed code. It is null
		/// until the handler method below first runs.
		/// </summary>
		static Delegate cb_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AddFriend names this method as the connector, so the runtime
		/// calls it by name when a managed subclass overrides AddFriend. Warning 0169 is suppressed
		/// because nothing references these members directly. The delegate is created once and then
		/// returned from the cache.
		/// </summary>
		static Delegate GetAddFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_AddFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Java-to-managed entry point. jnienv and native__this come first, then the seven Java
		/// arguments in signature order, which is why the Action type above has 9 type arguments.
		/// Every reference is wrapped with DoNotTransfer because the JNI caller still owns it.
		/// </summary>
		static void n_AddFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, int p6)
		{
			// Finds or creates the managed wrapper that belongs to the Java object the call was
			// made on. The override is then invoked on that wrapper.
			global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Each of the three Java strings is copied into a managed string. The int p6 needs no
			// conversion and is passed through as it arrived.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p4 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p5 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p5, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override of AddFriend in a subclass is the code that
			// actually runs.
			__this.AddFriend (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached Java method ID for addFriend, filled on the first call and shared by all
		/// instances.
		/// </summary>
		static IntPtr id_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		/// <summary>
		/// The JNI signature takes a Context, three Strings, an HttpCallback, a Class and an int,
		/// and returns void. The third argument names the connector method used for managed
		/// overrides.
		/// </summary>
		[Register ("addFriend", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetAddFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void AddFriend (global::Android.Content.Context p0, string p1, string p2, string p3, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p4, global::Java.Lang.Class p5, int p6)
		{
			// The lookup runs against class_ref, so the cached ID is valid for this class and any
			// Java subclass of it.
			if (id_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "addFriend", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Each string becomes a new Java local reference. These must be released after the
			// call, which the DeleteLocalRef lines at the end do.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The slot order must match the JNI signature exactly: slot 0 holds the Context, slots
			// 1–3 the string references, slot 4 the callback, slot 5 the Class and slot 6 the int.
			// Seven parameters means seven slots.
			JValue[] __args = new JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);

			// When the object is exactly FriendAPI, a virtual Java call is used. Otherwise a
			// managed subclass is calling its base, and a virtual call would go back through Java
			// dispatch into the subclass's own override and recurse. The nonvirtual call pins the
			// implementation to ThresholdClass, and its method ID is looked up again on every such
			// call rather than cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addFriend_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addFriend", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), __args);
			// Frees the three string local references created above. The Java method has returned
			// by now, so it no longer needs them.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached connector delegate for friendCheck, built on demand by the handler method below.
		/// </summary>
		static Delegate cb_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of FriendCheck. The Action type lists jnienv, this and
		/// the eight Java parameters, 10 type arguments in all, with the int at position 4 sitting
		/// between the strings and the callback.
		/// </summary>
		static Delegate GetFriendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_FriendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Unwraps the Context, the three strings, the callback and the Class from JNI pointers
		/// without taking ownership. p4 and p7 are ints and arrive as plain values.
		/// </summary>
		static void n_FriendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5, IntPtr native_p6, int p7)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p5 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p5, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p6 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p6, JniHandleOwnership.DoNotTransfer);
			// The argument order matches the managed signature: Context, three strings, int,
			// callback, Class, int. This call dispatches virtually to any override.
			__this.FriendCheck (p0, p1, p2, p3, p4, p5, p6, p7);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for friendCheck, shared by all instances after the first call.
		/// </summary>
		static IntPtr id_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		/// <summary>
		/// This signature places an int after the three Strings, unlike addFriend, so the two
		/// methods differ in parameter count (8 against 7) and in layout.
		/// </summary>
		[Register ("friendCheck", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetFriendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void FriendCheck (global::Android.Content.Context p0, string p1, string p2, string p3, int p4, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p5, global::Java.Lang.Class p6, int p7)
		{
			// The method ID is looked up lazily on the first call and reused afterwards.
			if (id_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "friendCheck", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Three Java string local references are created here. All three must be deleted after
			// the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Eight slots: index 4 holds the int p4, index 5 the callback, index 6 the Class and
			// index 7 the final int p7, matching "…ILHttpCallback;Class;I".
			JValue[] __args = new JValue [8];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);

			// Same exact-type check as the other methods. Only the exact FriendAPI type takes the
			// virtual path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_friendCheck_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "friendCheck", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), __args);
			// Releases the string references created for this call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached connector delegate for friendFansList.
		/// </summary>
		static Delegate cb_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// The Action has 12 type arguments: jnienv, this, the Context, one string, five ints, the
		/// callback, the Class and the trailing int.
		/// </summary>
		static Delegate GetFriendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, int, int, IntPtr, IntPtr, int>) n_FriendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Only the Context, the one string, the callback and the Class need unwrapping. The six
		/// int parameters p2–p6 and p9 pass through unchanged.
		/// </summary>
		static void n_FriendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6, IntPtr native_p7, IntPtr native_p8, int p9)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p7, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p8 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p8, JniHandleOwnership.DoNotTransfer);
			// Forwards all ten arguments in signature order through a virtual call, so a subclass
			// override is honored.
			__this.FriendFansList (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for friendFansList.
		/// </summary>
		static IntPtr id_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		/// <summary>
		/// The signature is a Context, one String, five ints, an HttpCallback, a Class and an int:
		/// ten parameters, returning void.
		/// </summary>
		[Register ("friendFansList", "(Landroid/content/Context;Ljava/lang/String;IIIIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetFriendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void FriendFansList (global::Android.Content.Context p0, string p1, int p2, int p3, int p4, int p5, int p6, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7, global::Java.Lang.Class p8, int p9)
		{
			// Lazily resolves and caches the method ID on the first call.
			if (id_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "friendFansList", "(Landroid/content/Context;Ljava/lang/String;IIIIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Only one string parameter exists here, so only one local reference is created and
			// later deleted.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Ten slots. Indices 2–6 carry the five ints in order, and index 9 carries the last
			// int after the callback and Class.
			JValue[] __args = new JValue [10];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			__args [8] = new JValue (p8);
			__args [9] = new JValue (p9);

			// The virtual path is for the exact type and the nonvirtual path is for calls from
			// subclasses, as in the other wrappers.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_friendFansList_Landroid_content_Context_Ljava_lang_String_IIIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "friendFansList", "(Landroid/content/Context;Ljava/lang/String;IIIIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), __args);
			// Frees the single string reference after the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached connector delegate for friendIDolList, used only when a managed subclass
		/// overrides FriendIDolList.
		/// </summary>
		static Delegate cb_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once. Its 11 type arguments cover jnienv, this and nine Java
		/// parameters with four ints, one fewer int than friendFansList.
		/// </summary>
		static Delegate GetFriendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, int, IntPtr, IntPtr, int>) n_FriendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Unwraps the Context, the string, the callback and the Class. The ints p2–p5 and p8 are
		/// passed as is.
		/// </summary>
		static void n_FriendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, int p5, IntPtr native_p6, IntPtr native_p7, int p8)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p6 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p6, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p7 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p7, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually so the managed override receives the call.
			__this.FriendIDolList (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for friendIDolList.
		/// </summary>
		static IntPtr id_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		/// <summary>
		/// The signature is a Context, a String, four ints, an HttpCallback, a Class and an int,
		/// returning void.
		/// </summary>
		[Register ("friendIDolList", "(Landroid/content/Context;Ljava/lang/String;IIIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetFriendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void FriendIDolList (global::Android.Content.Context p0, string p1, int p2, int p3, int p4, int p5, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p6, global::Java.Lang.Class p7, int p8)
		{
			// Resolved against class_ref on the first call only.
			if (id_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "friendIDolList", "(Landroid/content/Context;Ljava/lang/String;IIIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// One string argument gives one local reference to clean up.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Nine slots: the Context, the string reference, four ints at indices 2–5, then the
			// callback, the Class and the final int at indices 6–8.
			JValue[] __args = new JValue [9];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			__args [8] = new JValue (p8);

			// For an exact FriendAPI instance the call uses the cached ID. A subclass instance
			// looks up the ID on ThresholdClass each time and calls nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_friendIDolList_Landroid_content_Context_Ljava_lang_String_IIIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "friendIDolList", "(Landroid/content/Context;Ljava/lang/String;IIIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), __args);
			// Deletes the string reference created at the start of the call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached connector delegate for getIntimateFriends.
		/// </summary>
		static Delegate cb_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// The smallest signature in this class: six Java parameters, so the Action has 8 type
		/// arguments counting jnienv and this.
		/// </summary>
		static Delegate GetGetIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_GetIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Unwraps the Context, the string, the callback and the Class. p2 and p5 are ints and need
		/// no conversion.
		/// </summary>
		static void n_GetIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4, int p5)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p3 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p4 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p4, JniHandleOwnership.DoNotTransfer);
			// Virtual call into the managed GetIntimateFriends, which reaches a subclass override
			// when there is one.
			__this.GetIntimateFriends (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getIntimateFriends.
		/// </summary>
		static IntPtr id_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		/// <summary>
		/// The signature is a Context, a String, an int, an HttpCallback, a Class and an int,
		/// returning void.
		/// </summary>
		[Register ("getIntimateFriends", "(Landroid/content/Context;Ljava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void GetIntimateFriends (global::Android.Content.Context p0, string p1, int p2, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p3, global::Java.Lang.Class p4, int p5)
		{
			// The method ID is looked up once and stored for all later calls.
			if (id_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getIntimateFriends", "(Landroid/content/Context;Ljava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Converts the one string argument to a Java local reference, released after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Six slots, one per parameter, in signature order: Context, string, int, callback,
			// Class, int.
			JValue[] __args = new JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);

			// Chooses a virtual or nonvirtual call by comparing the runtime type with
			// ThresholdType.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getIntimateFriends_Landroid_content_Context_Ljava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIntimateFriends", "(Landroid/content/Context;Ljava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), __args);
			// Releases the string reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached connector delegate for getMutualList.
		/// </summary>
		static Delegate cb_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// The Action has 12 type arguments: jnienv, this, the Context, three strings, three ints,
		/// the callback, the Class and the trailing int.
		/// </summary>
		static Delegate GetGetMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_GetMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Three strings are copied to managed strings, and the Context, callback and Class are
		/// wrapped without taking ownership. The ints p4–p6 and p9 pass through.
		/// </summary>
		static void n_GetMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, int p5, int p6, IntPtr native_p7, IntPtr native_p8, int p9)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.FriendAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p7, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p8 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p8, JniHandleOwnership.DoNotTransfer);
			// Forwards all ten arguments in order through a virtual call.
			__this.GetMutualList (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getMutualList.
		/// </summary>
		static IntPtr id_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		/// <summary>
		/// The signature is a Context, three Strings, three ints, an HttpCallback, a Class and an
		/// int, returning void.
		/// </summary>
		[Register ("getMutualList", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void GetMutualList (global::Android.Content.Context p0, string p1, string p2, string p3, int p4, int p5, int p6, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7, global::Java.Lang.Class p8, int p9)
		{
			// Resolved lazily against class_ref, like every other method ID in this class.
			if (id_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getMutualList", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Creates three Java string local references, and all three are deleted at the end of
			// the method.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Ten slots: strings at indices 1–3, ints at indices 4–6, the callback at 7, the Class
			// at 8 and the final int at 9.
			JValue[] __args = new JValue [10];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			__args [8] = new JValue (p8);
			__args [9] = new JValue (p9);

			// Uses the exact-type test, so a managed subclass calling its base reaches the Java
			// implementation instead of recursing into its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getMutualList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMutualList", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), __args);
			// Frees the three string references now that the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}
	}
}
