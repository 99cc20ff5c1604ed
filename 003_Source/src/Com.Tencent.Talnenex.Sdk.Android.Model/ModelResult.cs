/*
 * Exposes a Java result class to managed code as a peer object whose properties and methods each
 * forward to a Java getter, setter or method over JNI. Each member looks up its Java method ID on
 * first use and caches it in a static field. It then calls the method virtually when the instance
 * is exactly ModelResult, or non-virtually against the ModelResult Java class when the instance is
 * a managed subclass. In the other direction, each member has a static n_ callback and a
 * Get...Handler factory named in its Register attribute, so Java calls on a subclass instance
 * reach the managed override. Strings, lists and objects are converted between JNI references and
 * managed values at each crossing, and any local reference created here for an argument is deleted
 * after the call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/model/ModelResult", DoNotGenerateAcw=true)]
	public class ModelResult : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI handle of the Java class. It is zero until class_ref is first read, and
		/// FindClass then fills it through the ref parameter so later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and non-virtual call in this class goes through this property, so
		/// the Java class is located on first use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/model/ModelResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that non-virtual calls target when the managed instance is a
		/// subclass. Returning ModelResult's own class makes those calls run this type's Java
		/// implementation and not a Java-side override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(). Equality means the instance is exactly
		/// ModelResult with no managed subclass, so the virtual call through the cached method ID
		/// can be used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ModelResult); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, as happens in the GetObject calls below.
		/// transfer tells the base class what it may do with the reference it is given.
		/// </summary>
		protected ModelResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up only on the
		/// exact-ModelResult path and is kept for later instances.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/constructor[@name='ModelResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ModelResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this peer, creating another would leave two
			// Java instances behind one managed object, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass (GetType() is the subclass, not ModelResult), the Java object
			// is created from the subclass's own Java type with the "()V" signature. Java-side
			// calls then reach its overrides through the registered callbacks.
			if (GetType () != typeof (ModelResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can already find this peer.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// On the exact-ModelResult path the "<init>" ID is fetched once and reused for every
			// later construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to this peer, so it is not deleted
			// here.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Callback delegates and method IDs for the Error_message getter and setter. Each starts
		/// null or zero and is filled on first use.
		/// </summary>
		static Delegate cb_getError_message;
		static IntPtr id_getError_message;
		static Delegate cb_setError_message_Ljava_lang_String_;
		static IntPtr id_setError_message_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getError_message' and count(parameter)=0]"
		public virtual unsafe string Error_message {
			// The third Register argument names the handler factory that supplies the callback for
			// Java's getError_message when a subclass overrides this getter.
			[Register ("getError_message", "()Ljava/lang/String;", "GetGetError_messageHandler")]
			get {
				// Lazy lookup against class_ref. "()Ljava/lang/String;" is the JNI signature for a
				// method with no arguments that returns a String.
				if (id_getError_message == IntPtr.Zero)
					id_getError_message = JNIEnv.GetMethodID (class_ref, "getError_message", "()Ljava/lang/String;");
				// For a subclass, the ID is looked up against ThresholdClass on each call and
				// invoked non-virtually, so an override that calls base.Error_message runs the
				// Java getter instead of looping back into itself through n_GetError_message.
				// GetString with TransferLocalRef turns the returned Java string into a managed
				// string and releases the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getError_message), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getError_message", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// The setter mirrors the getter: lazy ID lookup, the same virtual or non-virtual
			// choice, then cleanup of the argument reference.
			[Register ("setError_message", "(Ljava/lang/String;)V", "GetSetError_message_Ljava_lang_String_Handler")]
			set {
				if (id_setError_message_Ljava_lang_String_ == IntPtr.Zero)
					id_setError_message_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setError_message", "(Ljava/lang/String;)V");
				// Creates a Java string local reference from value for the duration of this call.
				// It is released at the end of the setter.
				IntPtr native_value = JNIEnv.NewString (value);
				// One JValue slot on the stack, matching the single parameter in
				// "(Ljava/lang/String;)V".
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setError_message_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setError_message", "(Ljava/lang/String;)V"), __args);
				// Released once the Java call has returned. Without this, each set would keep a
				// local reference alive until the surrounding JNI frame ends.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Runs when Java invokes getError_message on an object whose managed peer subclasses
		/// ModelResult. Both handles use DoNotTransfer because they belong to the JNI caller, and
		/// reading the virtual property lets an override supply the value.
		/// </summary>
		static IntPtr n_GetError_message (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new local reference that Java receives as the
			// method result.
			return JNIEnv.NewString (__this.Error_message);
		}

		/// <summary>
		/// Creates the callback delegate once and keeps it in the static field. Later requests get
		/// the same delegate, and it stays reachable while Java can still call it.
		/// </summary>
		static Delegate GetGetError_messageHandler ()
		{
			if (cb_getError_message == null)
				cb_getError_message = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetError_message);
			return cb_getError_message;
		}

		/// <summary>
		/// Java-to-managed path for setError_message: the peer and the argument are looked up
		/// without taking ownership, then the virtual setter runs.
		/// </summary>
		static void n_SetError_message_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because native_p0 is owned by the JNI caller and must not be released
			// here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Error_message = p0;
		}

		/// <summary>
		/// Same lazy caching as the getter handler, for the Action-shaped setter callback.
		/// </summary>
		static Delegate GetSetError_message_Ljava_lang_String_Handler ()
		{
			if (cb_setError_message_Ljava_lang_String_ == null)
				cb_setError_message_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetError_message_Ljava_lang_String_);
			return cb_setError_message_Ljava_lang_String_;
		}

		/// <summary>
		/// Expires fields, with the same roles as the Error_message group. The "_Z" suffix matches
		/// the JNI code for a boolean parameter.
		/// </summary>
		static Delegate cb_isExpires;
		static IntPtr id_isExpires;
		static Delegate cb_setExpires_Z;
		static IntPtr id_setExpires_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='isExpires' and count(parameter)=0]"
		public virtual unsafe bool Expires {
			[Register ("isExpires", "()Z", "GetIsExpiresHandler")]
			get {
				if (id_isExpires == IntPtr.Zero)
					id_isExpires = JNIEnv.GetMethodID (class_ref, "isExpires", "()Z");
				// Booleans come back as plain values, so unlike the string getters there is no
				// reference to convert or release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isExpires);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isExpires", "()Z"));
			}
			[Register ("setExpires", "(Z)V", "GetSetExpires_ZHandler")]
			set {
				if (id_setExpires_Z == IntPtr.Zero)
					id_setExpires_Z = JNIEnv.GetMethodID (class_ref, "setExpires", "(Z)V");
				// The bool goes straight into the JValue. No Java object is created, so nothing
				// needs deleting after the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExpires_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpires", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Java callback for isExpires on a subclass peer. It returns the override's value directly
		/// as a JNI boolean.
		/// </summary>
		static bool n_IsExpires (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Expires;
		}

		static Delegate GetIsExpiresHandler ()
		{
			if (cb_isExpires == null)
				cb_isExpires = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExpires);
			return cb_isExpires;
		}

		/// <summary>
		/// Callback for setExpires: the boolean arrives by value and is assigned through the
		/// virtual property, so an override sees it.
		/// </summary>
		static void n_SetExpires_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Expires = p0;
		}

		static Delegate GetSetExpires_ZHandler ()
		{
			if (cb_setExpires_Z == null)
				cb_setExpires_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetExpires_Z);
			return cb_setExpires_Z;
		}

		/// <summary>
		/// LastPage group, following the same pattern as Expires, bound to isLastPage and
		/// setLastPage.
		/// </summary>
		static Delegate cb_isLastPage;
		static IntPtr id_isLastPage;
		static Delegate cb_setLastPage_Z;
		static IntPtr id_setLastPage_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='isLastPage' and count(parameter)=0]"
		public virtual unsafe bool LastPage {
			[Register ("isLastPage", "()Z", "GetIsLastPageHandler")]
			get {
				if (id_isLastPage == IntPtr.Zero)
					id_isLastPage = JNIEnv.GetMethodID (class_ref, "isLastPage", "()Z");
				// Same dispatch as the other getters. A subclass instance takes the non-virtual
				// branch to avoid re-entering its own override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isLastPage);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLastPage", "()Z"));
			}
			[Register ("setLastPage", "(Z)V", "GetSetLastPage_ZHandler")]
			set {
				if (id_setLastPage_Z == IntPtr.Zero)
					id_setLastPage_Z = JNIEnv.GetMethodID (class_ref, "setLastPage", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLastPage_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLastPage", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Runs when Java calls isLastPage on a subclass peer and returns whatever the managed
		/// property yields.
		/// </summary>
		static bool n_IsLastPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastPage;
		}

		static Delegate GetIsLastPageHandler ()
		{
			if (cb_isLastPage == null)
				cb_isLastPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLastPage);
			return cb_isLastPage;
		}

		/// <summary>
		/// Assigns the incoming boolean through the virtual LastPage setter.
		/// </summary>
		static void n_SetLastPage_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LastPage = p0;
		}

		static Delegate GetSetLastPage_ZHandler ()
		{
			if (cb_setLastPage_Z == null)
				cb_setLastPage_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLastPage_Z);
			return cb_setLastPage_Z;
		}

		/// <summary>
		/// Lat group. String handling is identical to Error_message.
		/// </summary>
		static Delegate cb_getLat;
		static IntPtr id_getLat;
		static Delegate cb_setLat_Ljava_lang_String_;
		static IntPtr id_setLat_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getLat' and count(parameter)=0]"
		public virtual unsafe string Lat {
			[Register ("getLat", "()Ljava/lang/String;", "GetGetLatHandler")]
			get {
				if (id_getLat == IntPtr.Zero)
					id_getLat = JNIEnv.GetMethodID (class_ref, "getLat", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLat), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLat", "(Ljava/lang/String;)V", "GetSetLat_Ljava_lang_String_Handler")]
			set {
				if (id_setLat_Ljava_lang_String_ == IntPtr.Zero)
					id_setLat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLat", "(Ljava/lang/String;)V");
				// The managed string becomes a temporary Java string local reference, passed as
				// the only argument and deleted below.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLat_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLat", "(Ljava/lang/String;)V"), __args);
				// Release the temporary string reference after setLat returns.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Lat);
		}

		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLat);
			return cb_getLat;
		}

		static void n_SetLat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Lat = p0;
		}

		static Delegate GetSetLat_Ljava_lang_String_Handler ()
		{
			if (cb_setLat_Ljava_lang_String_ == null)
				cb_setLat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLat_Ljava_lang_String_);
			return cb_setLat_Ljava_lang_String_;
		}

		/// <summary>
		/// List group. Values cross as java.util.List references converted through JavaList of
		/// BaseVO.
		/// </summary>
		static Delegate cb_getList;
		static IntPtr id_getList;
		static Delegate cb_setList_Ljava_util_List_;
		static IntPtr id_setList_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO> List {
			[Register ("getList", "()Ljava/util/List;", "GetGetListHandler")]
			get {
				if (id_getList == IntPtr.Zero)
					id_getList = JNIEnv.GetMethodID (class_ref, "getList", "()Ljava/util/List;");
				// FromJniHandle wraps the returned List reference as a managed IList of BaseVO.
				// TransferLocalRef gives it the local reference, so nothing is left to delete
				// here.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getList), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getList", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setList", "(Ljava/util/List;)V", "GetSetList_Ljava_util_List_Handler")]
			set {
				if (id_setList_Ljava_util_List_ == IntPtr.Zero)
					id_setList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setList", "(Ljava/util/List;)V");
				// ToLocalJniHandle produces a local reference for the managed list to pass as the
				// single argument. It is deleted after the call.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO>.ToLocalJniHandle (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setList_Ljava_util_List_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setList", "(Ljava/util/List;)V"), __args);
				// Releases the list reference created above once setList has returned.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr n_GetList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's List into a new local reference that is handed back to the
			// Java caller.
			return global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO>.ToLocalJniHandle (__this.List);
		}

		static Delegate GetGetListHandler ()
		{
			if (cb_getList == null)
				cb_getList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetList);
			return cb_getList;
		}

		static void n_SetList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped with DoNotTransfer because the caller still owns native_p0.
			global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO> p0 = global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.List = p0;
		}

		static Delegate GetSetList_Ljava_util_List_Handler ()
		{
			if (cb_setList_Ljava_util_List_ == null)
				cb_setList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetList_Ljava_util_List_);
			return cb_setList_Ljava_util_List_;
		}

		static Delegate cb_getLon;
		static IntPtr id_getLon;
		static Delegate cb_setLon_Ljava_lang_String_;
		static IntPtr id_setLon_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getLon' and count(parameter)=0]"
		public virtual unsafe string Lon {
			[Register ("getLon", "()Ljava/lang/String;", "GetGetLonHandler")]
			get {
				if (id_getLon == IntPtr.Zero)
					id_getLon = JNIEnv.GetMethodID (class_ref, "getLon", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLon), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLon", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLon", "(Ljava/lang/String;)V", "GetSetLon_Ljava_lang_String_Handler")]
			set {
				if (id_setLon_Ljava_lang_String_ == IntPtr.Zero)
					id_setLon_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLon", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLon_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLon", "(Ljava/lang/String;)V"), __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr n_GetLon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Lon);
		}

		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLon);
			return cb_getLon;
		}

		static void n_SetLon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Lon = p0;
		}

		static Delegate GetSetLon_Ljava_lang_String_Handler ()
		{
			if (cb_setLon_Ljava_lang_String_ == null)
				cb_setLon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLon_Ljava_lang_String_);
			return cb_setLon_Ljava_lang_String_;
		}

		/// <summary>
		/// Obj group. The value can be any Java.Lang.Object and is mapped with GetObject.
		/// </summary>
		static Delegate cb_getObj;
		static IntPtr id_getObj;
		static Delegate cb_setObj_Ljava_lang_Object_;
		static IntPtr id_setObj_Ljava_lang_Object_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getObj' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Object Obj {
			[Register ("getObj", "()Ljava/lang/Object;", "GetGetObjHandler")]
			get {
				if (id_getObj == IntPtr.Zero)
					id_getObj = JNIEnv.GetMethodID (class_ref, "getObj", "()Ljava/lang/Object;");
				// GetObject finds or creates the managed peer for the returned reference and takes
				// over the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getObj), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getObj", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setObj", "(Ljava/lang/Object;)V", "GetSetObj_Ljava_lang_Object_Handler")]
			set {
				if (id_setObj_Ljava_lang_Object_ == IntPtr.Zero)
					id_setObj_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setObj", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue is built from the managed object directly, without creating a new
				// local reference. That is why, unlike the string and list setters, there is no
				// DeleteLocalRef here.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setObj_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setObj", "(Ljava/lang/Object;)V"), __args);
			}
		}

		static IntPtr n_GetObj (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the object that the managed Obj getter returns.
			return JNIEnv.ToLocalJniHandle (__this.Obj);
		}

		static Delegate GetGetObjHandler ()
		{
			if (cb_getObj == null)
				cb_getObj = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetObj);
			return cb_getObj;
		}

		static void n_SetObj_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference is wrapped without ownership and then assigned through the
			// virtual property.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Obj = p0;
		}

		static Delegate GetSetObj_Ljava_lang_Object_Handler ()
		{
			if (cb_setObj_Ljava_lang_Object_ == null)
				cb_setObj_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetObj_Ljava_lang_Object_);
			return cb_setObj_Ljava_lang_Object_;
		}

		/// <summary>
		/// Ps group, int-valued. The "_I" suffix matches the JNI code for an int parameter.
		/// </summary>
		static Delegate cb_getPs;
		static IntPtr id_getPs;
		static Delegate cb_setPs_I;
		static IntPtr id_setPs_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getPs' and count(parameter)=0]"
		public virtual unsafe int Ps {
			[Register ("getPs", "()I", "GetGetPsHandler")]
			get {
				if (id_getPs == IntPtr.Zero)
					id_getPs = JNIEnv.GetMethodID (class_ref, "getPs", "()I");
				// The int result is returned as-is, so there is no reference handling.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getPs);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPs", "()I"));
			}
			[Register ("setPs", "(I)V", "GetSetPs_IHandler")]
			set {
				if (id_setPs_I == IntPtr.Zero)
					id_setPs_I = JNIEnv.GetMethodID (class_ref, "setPs", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// For example, setting Ps = 20 places the int 20 in the single JValue slot and
				// invokes setPs with signature "(I)V".
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPs_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPs", "(I)V"), __args);
			}
		}

		static int n_GetPs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Ps;
		}

		static Delegate GetGetPsHandler ()
		{
			if (cb_getPs == null)
				cb_getPs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPs);
			return cb_getPs;
		}

		/// <summary>
		/// Callback for setPs on a subclass peer, forwarding the int to the managed setter.
		/// </summary>
		static void n_SetPs_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Ps = p0;
		}

		static Delegate GetSetPs_IHandler ()
		{
			if (cb_setPs_I == null)
				cb_setPs_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPs_I);
			return cb_setPs_I;
		}

		/// <summary>
		/// Success group, with the same boolean pattern as Expires and LastPage.
		/// </summary>
		static Delegate cb_isSuccess;
		static IntPtr id_isSuccess;
		static Delegate cb_setSuccess_Z;
		static IntPtr id_setSuccess_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='isSuccess' and count(parameter)=0]"
		public virtual unsafe bool Success {
			[Register ("isSuccess", "()Z", "GetIsSuccessHandler")]
			get {
				if (id_isSuccess == IntPtr.Zero)
					id_isSuccess = JNIEnv.GetMethodID (class_ref, "isSuccess", "()Z");
				// A subclass takes the non-virtual branch, so base.Success inside an override
				// reads the Java value.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isSuccess);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSuccess", "()Z"));
			}
			[Register ("setSuccess", "(Z)V", "GetSetSuccess_ZHandler")]
			set {
				if (id_setSuccess_Z == IntPtr.Zero)
					id_setSuccess_Z = JNIEnv.GetMethodID (class_ref, "setSuccess", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSuccess_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSuccess", "(Z)V"), __args);
			}
		}

		static bool n_IsSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Success;
		}

		static Delegate GetIsSuccessHandler ()
		{
			if (cb_isSuccess == null)
				cb_isSuccess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSuccess);
			return cb_isSuccess;
		}

		static void n_SetSuccess_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Success = p0;
		}

		static Delegate GetSetSuccess_ZHandler ()
		{
			if (cb_setSuccess_Z == null)
				cb_setSuccess_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSuccess_Z);
			return cb_setSuccess_Z;
		}

		/// <summary>
		/// Total group, with the same int pattern as Ps.
		/// </summary>
		static Delegate cb_getTotal;
		static IntPtr id_getTotal;
		static Delegate cb_setTotal_I;
		static IntPtr id_setTotal_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getTotal' and count(parameter)=0]"
		public virtual unsafe int Total {
			[Register ("getTotal", "()I", "GetGetTotalHandler")]
			get {
				if (id_getTotal == IntPtr.Zero)
					id_getTotal = JNIEnv.GetMethodID (class_ref, "getTotal", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getTotal);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotal", "()I"));
			}
			[Register ("setTotal", "(I)V", "GetSetTotal_IHandler")]
			set {
				if (id_setTotal_I == IntPtr.Zero)
					id_setTotal_I = JNIEnv.GetMethodID (class_ref, "setTotal", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The int travels by value in the only JValue slot.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTotal_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotal", "(I)V"), __args);
			}
		}

		static int n_GetTotal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Total;
		}

		static Delegate GetGetTotalHandler ()
		{
			if (cb_getTotal == null)
				cb_getTotal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTotal);
			return cb_getTotal;
		}

		/// <summary>
		/// Assigns the int from Java through the virtual Total setter.
		/// </summary>
		static void n_SetTotal_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Total = p0;
		}

		static Delegate GetSetTotal_IHandler ()
		{
			if (cb_setTotal_I == null)
				cb_setTotal_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTotal_I);
			return cb_setTotal_I;
		}

		/// <summary>
		/// Add is a plain method with no paired setter, so it has only one callback field and one
		/// ID field.
		/// </summary>
		static Delegate cb_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_;
		static IntPtr id_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.tencent.talnenex.sdk.android.model.BaseVO']]"
		[Register ("add", "(Lcom/tencent/talnenex/sdk/android/model/BaseVO;)V", "GetAdd_Lcom_tencent_talnenex_sdk_android_model_BaseVO_Handler")]
		public virtual unsafe void Add (global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO p0)
		{
			if (id_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_ == IntPtr.Zero)
				id_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_ = JNIEnv.GetMethodID (class_ref, "add", "(Lcom/tencent/talnenex/sdk/android/model/BaseVO;)V");
			JValue* __args = stackalloc JValue [1];
			// p0 is passed through its existing handle, and no new reference is created here.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Lcom/tencent/talnenex/sdk/android/model/BaseVO;)V"), __args);
		}

		/// <summary>
		/// Lets Java calls to add on a subclass peer reach a managed override of Add. The BaseVO
		/// argument is wrapped without ownership.
		/// </summary>
		static void n_Add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}

		static Delegate GetAdd_Lcom_tencent_talnenex_sdk_android_model_BaseVO_Handler ()
		{
			if (cb_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_ == null)
				cb_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_);
			return cb_add_Lcom_tencent_talnenex_sdk_android_model_BaseVO_;
		}

		/// <summary>
		/// Get takes no arguments and returns a BaseVO, so there is only one callback field and one
		/// ID field.
		/// </summary>
		static Delegate cb_get;
		static IntPtr id_get;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Lcom/tencent/talnenex/sdk/android/model/BaseVO;", "GetGetHandler")]
		public virtual unsafe global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Lcom/tencent/talnenex/sdk/android/model/BaseVO;");
			// GetObject maps the returned reference to a BaseVO peer and takes over the local
			// reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO> (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.BaseVO> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Lcom/tencent/talnenex/sdk/android/model/BaseVO;")), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the BaseVO from the managed Get, for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}

		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
			return cb_get;
		}

		/// <summary>
		/// P is bound as two separate methods, GetP and SetP, not as a property. The setter's
		/// cb_setP_I and id_setP_I are declared here and used by SetP further down.
		/// </summary>
		static Delegate cb_getP;
		static IntPtr id_getP;
		static Delegate cb_setP_I;
		static IntPtr id_setP_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='getP' and count(parameter)=0]"
		[Register ("getP", "()I", "GetGetPHandler")]
		public virtual unsafe int GetP ()
		{
			// Lazy ID lookup, then the same virtual or non-virtual choice as the int properties.
			if (id_getP == IntPtr.Zero)
				id_getP = JNIEnv.GetMethodID (class_ref, "getP", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getP);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getP", "()I"));
		}

		static int n_GetP (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetP ();
		}

		static Delegate GetGetPHandler ()
		{
			if (cb_getP == null)
				cb_getP = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetP);
			return cb_getP;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='ModelResult']/method[@name='setP' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setP", "(I)V", "GetSetP_IHandler")]
		public virtual unsafe void SetP (int p0)
		{
			// Uses the id_setP_I field declared with the GetP group and fills it on first call.
			if (id_setP_I == IntPtr.Zero)
				id_setP_I = JNIEnv.GetMethodID (class_ref, "setP", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setP_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setP", "(I)V"), __args);
		}

		/// <summary>
		/// Callback for Java's setP on a subclass peer, forwarding the int to the virtual SetP.
		/// </summary>
		static void n_SetP_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Model.ModelResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetP (p0);
		}

		/// <summary>
		/// Caches the SetP callback delegate on first request and returns the same one afterwards.
		/// </summary>
		static Delegate GetSetP_IHandler ()
		{
			if (cb_setP_I == null)
				cb_setP_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetP_I);
			return cb_setP_I;
		}

	}
}
