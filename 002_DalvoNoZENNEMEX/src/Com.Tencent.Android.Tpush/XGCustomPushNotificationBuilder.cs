/*
 * Exposes a Java notification builder class to managed code through JNI. Each getter, setter and
 * BuildNotification looks up its Java method ID once and caches it in a static field, then invokes
 * the method on the Java object behind Handle. When the managed object is a subclass, calls go
 * non-virtually to this Java class, so a managed override that calls the base member does not loop
 * back into itself. In the other direction, each overridable member has a lazily built delegate
 * and a static n_ method. The runtime binds these to the Java method named in the Register
 * attribute, so calls made from Java reach managed overrides. The setters return a builder, so
 * they can be chained before BuildNotification is called with a Context.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Android.Tpush {
	/// <summary>
	/// Binds this type to the Java class by its JNI name. DoNotGenerateAcw=true means no Java
	/// wrapper class is produced for this type, because the Java class already exists and is used
	/// directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/android/tpush/XGCustomPushNotificationBuilder", DoNotGenerateAcw=true)]
	public class XGCustomPushNotificationBuilder : global::Com.Tencent.Android.Tpush.XGPushNotificationBuilder {

		/// <summary>
		/// Holds the cached JNI class reference that FindClass fills in. It is declared with new to
		/// hide the parent's field of the same name, so this type keeps a reference to its own Java
		/// class rather than the parent's.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Every method ID lookup in this type resolves against this reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// FindClass takes the handle by ref. While the handle is zero it performs the
				// lookup and stores the result, so only the first access pays for the class
				// search.
				return JNIEnv.FindClass ("com/tencent/android/tpush/XGCustomPushNotificationBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each member below compares GetType() with ThresholdType to choose between virtual and
		/// non-virtual Java calls. For a non-virtual call it names this class reference as the
		/// class whose implementation runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass has a different runtime type from this one. For such a subclass the
		/// members below take their non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (XGCustomPushNotificationBuilder); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer tells the base
		/// wrapper whether it takes ownership of javaReference or must leave that reference alone.
		/// </summary>
		protected XGCustomPushNotificationBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the JNI ID of the Java no-argument constructor. It stays IntPtr.Zero until the
		/// first construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/constructor[@name='XGCustomPushNotificationBuilder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe XGCustomPushNotificationBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the object is being bound to a Java instance that
			// already exists, for example one that Java itself created. Creating another Java
			// object here would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty, so any exception thrown by the JNI calls propagates to
			// the caller of the constructor unchanged.
			try {
				// A managed subclass needs its own registered Java type to be instantiated, not
				// this class. Otherwise Java calls to overridden methods would never reach the
				// subclass.
				if (GetType () != typeof (XGCustomPushNotificationBuilder)) {
					// Starting the instance from the managed type creates the Java type registered
					// for that subclass. TransferLocalRef hands the new local reference to the
					// wrapper, which then takes ownership of it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the no-argument Java constructor, matching the "()V" signature, on the
					// object just allocated.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here skips the path below, which would otherwise create a second
					// object from class_ref.
					return;
				}
				// The constructor ID is fetched once and reused for every later construction of
				// this exact type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates an instance of this exact Java class using the cached constructor ID
				// and takes ownership of the resulting local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Completes construction by invoking the constructor that id_ctor identifies on
				// the new object.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Caches the delegate that Java uses to reach a managed override of LayoutIconDrawableId.
		/// Warning 0169 is disabled around the handler because it is referenced only by name,
		/// through the Register attribute string.
		/// </summary>
		static Delegate cb_getLayoutIconDrawableId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of the Register attribute on
		/// the getter. It creates the wrapping delegate only on the first request and returns the
		/// same instance on every later request.
		/// </summary>
		static Delegate GetGetLayoutIconDrawableIdHandler ()
		{
			if (cb_getLayoutIconDrawableId == null)
				cb_getLayoutIconDrawableId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayoutIconDrawableId);
			return cb_getLayoutIconDrawableId;
		}

		/// <summary>
		/// Entry point for a call from Java. It maps the native this pointer to its managed object
		/// and then reads the virtual property, so a subclass override supplies the value.
		/// DoNotTransfer leaves the reference owned by the JNI call frame.
		/// </summary>
		static int n_GetLayoutIconDrawableId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LayoutIconDrawableId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the method ID for getLayoutIconDrawableId. It stays IntPtr.Zero until the getter
		/// first runs.
		/// </summary>
		static IntPtr id_getLayoutIconDrawableId;
		/// <summary>
		/// Virtual, so a managed subclass can override it, and Java reaches that override through
		/// the handler above.
		/// </summary>
		public virtual unsafe int LayoutIconDrawableId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getLayoutIconDrawableId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayoutIconDrawableId", "()I", "GetGetLayoutIconDrawableIdHandler")]
			get {
				// The lookup happens once per process and is shared by all instances.
				if (id_getLayoutIconDrawableId == IntPtr.Zero)
					id_getLayoutIconDrawableId = JNIEnv.GetMethodID (class_ref, "getLayoutIconDrawableId", "()I");
				// For this exact type, a normal virtual call dispatches on the Java side. For a
				// subclass, the else branch invokes this class's Java implementation directly and
				// looks its method ID up on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLayoutIconDrawableId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutIconDrawableId", "()I"));
			}
		}
		/// <summary>
		/// Delegate cache for the LayoutIconId callback. It is filled on first request by the
		/// handler below, in the same way as the LayoutIconDrawableId delegate.
		/// </summary>
		static Delegate cb_getLayoutIconId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of LayoutIconId, which is how the runtime locates it.
		/// </summary>
		static Delegate GetGetLayoutIconIdHandler ()
		{
			if (cb_getLayoutIconId == null)
				cb_getLayoutIconId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayoutIconId);
			return cb_getLayoutIconId;
		}

		/// <summary>
		/// Resolves the managed object for the Java this pointer and returns its LayoutIconId. An
		/// int crosses JNI unchanged, so no conversion is needed.
		/// </summary>
		static int n_GetLayoutIconId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LayoutIconId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method getLayoutIconId with signature ()I.
		/// </summary>
		static IntPtr id_getLayoutIconId;
		/// <summary>
		/// Reads the int from the Java object. It can be overridden in managed code, and the
		/// override is then also seen by Java callers.
		/// </summary>
		public virtual unsafe int LayoutIconId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getLayoutIconId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayoutIconId", "()I", "GetGetLayoutIconIdHandler")]
			get {
				// The lookup runs only while the cached ID is still zero.
				if (id_getLayoutIconId == IntPtr.Zero)
					id_getLayoutIconId = JNIEnv.GetMethodID (class_ref, "getLayoutIconId", "()I");
				// Subclass instances take the non-virtual branch, so a base call from an override
				// does not recurse back into that override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLayoutIconId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutIconId", "()I"));
			}
		}
		/// <summary>
		/// Delegate cache for the LayoutId callback.
		/// </summary>
		static Delegate cb_getLayoutId;
#pragma warning disable 0169
		/// <summary>
		/// Returns the single cached delegate, creating it on the first call.
		/// </summary>
		static Delegate GetGetLayoutIdHandler ()
		{
			if (cb_getLayoutId == null)
				cb_getLayoutId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayoutId);
			return cb_getLayoutId;
		}

		/// <summary>
		/// Bridges a Java call of getLayoutId to the managed LayoutId property of the matching
		/// object.
		/// </summary>
		static int n_GetLayoutId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LayoutId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method getLayoutId.
		/// </summary>
		static IntPtr id_getLayoutId;
		/// <summary>
		/// Returns the int that the Java getLayoutId method gives back for this builder.
		/// </summary>
		public virtual unsafe int LayoutId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getLayoutId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayoutId", "()I", "GetGetLayoutIdHandler")]
			get {
				// One-time lookup against class_ref.
				if (id_getLayoutId == IntPtr.Zero)
					id_getLayoutId = JNIEnv.GetMethodID (class_ref, "getLayoutId", "()I");
				// Virtual call for this exact type; a non-virtual call on ThresholdClass for a
				// subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLayoutId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutId", "()I"));
			}
		}
		/// <summary>
		/// Delegate cache for the LayoutTextId callback.
		/// </summary>
		static Delegate cb_getLayoutTextId;
#pragma warning disable 0169
		/// <summary>
		/// Located through the Register attribute on LayoutTextId.
		/// </summary>
		static Delegate GetGetLayoutTextIdHandler ()
		{
			if (cb_getLayoutTextId == null)
				cb_getLayoutTextId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayoutTextId);
			return cb_getLayoutTextId;
		}

		/// <summary>
		/// Maps the Java this pointer to its managed object and returns that object's LayoutTextId.
		/// </summary>
		static int n_GetLayoutTextId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LayoutTextId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method getLayoutTextId.
		/// </summary>
		static IntPtr id_getLayoutTextId;
		/// <summary>
		/// Reads the int from the Java method getLayoutTextId.
		/// </summary>
		public virtual unsafe int LayoutTextId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getLayoutTextId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayoutTextId", "()I", "GetGetLayoutTextIdHandler")]
			get {
				// The ID is fetched once and then reused.
				if (id_getLayoutTextId == IntPtr.Zero)
					id_getLayoutTextId = JNIEnv.GetMethodID (class_ref, "getLayoutTextId", "()I");
				// The dispatch choice follows the same threshold rule as the other getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLayoutTextId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutTextId", "()I"));
			}
		}
		/// <summary>
		/// Delegate cache for the LayoutTimeId callback.
		/// </summary>
		static Delegate cb_getLayoutTimeId;
#pragma warning disable 0169
		/// <summary>
		/// Created lazily, so the cost arises only if Java ever calls through it.
		/// </summary>
		static Delegate GetGetLayoutTimeIdHandler ()
		{
			if (cb_getLayoutTimeId == null)
				cb_getLayoutTimeId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayoutTimeId);
			return cb_getLayoutTimeId;
		}

		/// <summary>
		/// Java-to-managed bridge that returns LayoutTimeId.
		/// </summary>
		static int n_GetLayoutTimeId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LayoutTimeId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method getLayoutTimeId.
		/// </summary>
		static IntPtr id_getLayoutTimeId;
		/// <summary>
		/// Reads the int from the Java method getLayoutTimeId.
		/// </summary>
		public virtual unsafe int LayoutTimeId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getLayoutTimeId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayoutTimeId", "()I", "GetGetLayoutTimeIdHandler")]
			get {
				// First access performs the lookup; later accesses reuse the cached value.
				if (id_getLayoutTimeId == IntPtr.Zero)
					id_getLayoutTimeId = JNIEnv.GetMethodID (class_ref, "getLayoutTimeId", "()I");
				// Virtual call for this exact type; a non-virtual call for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLayoutTimeId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutTimeId", "()I"));
			}
		}
		/// <summary>
		/// Delegate cache for the LayoutTitleId callback.
		/// </summary>
		static Delegate cb_getLayoutTitleId;
#pragma warning disable 0169
		/// <summary>
		/// Located by name through the Register attribute on LayoutTitleId.
		/// </summary>
		static Delegate GetGetLayoutTitleIdHandler ()
		{
			if (cb_getLayoutTitleId == null)
				cb_getLayoutTitleId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayoutTitleId);
			return cb_getLayoutTitleId;
		}

		/// <summary>
		/// Resolves the managed object and returns its LayoutTitleId to Java.
		/// </summary>
		static int n_GetLayoutTitleId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LayoutTitleId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method getLayoutTitleId.
		/// </summary>
		static IntPtr id_getLayoutTitleId;
		/// <summary>
		/// Reads the int from the Java method getLayoutTitleId.
		/// </summary>
		public virtual unsafe int LayoutTitleId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getLayoutTitleId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayoutTitleId", "()I", "GetGetLayoutTitleIdHandler")]
			get {
				// Lookup against this class's own Java class reference.
				if (id_getLayoutTitleId == IntPtr.Zero)
					id_getLayoutTitleId = JNIEnv.GetMethodID (class_ref, "getLayoutTitleId", "()I");
				// The threshold comparison decides between virtual and non-virtual dispatch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLayoutTitleId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutTitleId", "()I"));
			}
		}
		/// <summary>
		/// Delegate cache for the callback behind the Type property. Its delegate returns an IntPtr
		/// because a Java string crosses JNI as a reference.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it afterwards.
		/// </summary>
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Java-to-managed bridge for getType. The managed result is a string, which must become a
		/// Java object before it can be returned.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string local reference from the managed string, and that
			// reference is passed back to the Java caller.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method getType with signature ()Ljava/lang/String;.
		/// </summary>
		static IntPtr id_getType;
		/// <summary>
		/// Overrides the string property of the base builder, so calls made through the base type
		/// also reach this class's Java method.
		/// </summary>
		public override unsafe string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='getType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				// The lookup runs only while the cached ID is zero.
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string. TransferLocalRef lets it
				// release the local reference the call returned, so references do not pile up
				// across repeated reads.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Delegate cache for the callback of A, whose Java method takes one JSONObject and returns
		/// nothing.
		/// </summary>
		static Delegate cb_a_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on A.
		/// </summary>
		static Delegate GetA_Lorg_json_JSONObject_Handler ()
		{
			if (cb_a_Lorg_json_JSONObject_ == null)
				cb_a_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lorg_json_JSONObject_);
			return cb_a_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Converts the native this pointer and the native argument to managed objects and then
		/// calls A, so a subclass override receives the wrapped JSONObject.
		/// </summary>
		static void n_A_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the argument's reference belongs to the Java caller and the
			// wrapper must not take ownership of it.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A is virtual through the override chain, so this reaches the most-derived managed
			// implementation.
			__this.A (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method a with signature (Lorg/json/JSONObject;)V.
		/// </summary>
		static IntPtr id_a_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='a' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("a", "(Lorg/json/JSONObject;)V", "GetA_Lorg_json_JSONObject_Handler")]
		protected override void A (global::Org.Json.JSONObject p0)
		{
			// Lazy one-time lookup of the method ID.
			if (id_a_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_a_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "a", "(Lorg/json/JSONObject;)V");

			// JValue passes p0 to JNI as an object argument. For a subclass, the non-virtual call
			// runs this Java class's implementation of a.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_a_Lorg_json_JSONObject_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lorg/json/JSONObject;)V"), new JValue (p0));
		}
		/// <summary>
		/// Delegate cache for the callback of B, the second single-JSONObject void method.
		/// </summary>
		static Delegate cb_b_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Located through the Register attribute on B.
		/// </summary>
		static Delegate GetB_Lorg_json_JSONObject_Handler ()
		{
			if (cb_b_Lorg_json_JSONObject_ == null)
				cb_b_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B_Lorg_json_JSONObject_);
			return cb_b_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Mirrors the bridge for A, but forwards to B.
		/// </summary>
		static void n_B_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership of the caller's reference.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method b.
		/// </summary>
		static IntPtr id_b_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='b' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("b", "(Lorg/json/JSONObject;)V", "GetB_Lorg_json_JSONObject_Handler")]
		protected override void B (global::Org.Json.JSONObject p0)
		{
			// Looked up once, then reused.
			if (id_b_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_b_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "b", "(Lorg/json/JSONObject;)V");

			// Same threshold dispatch as A, with p0 wrapped in a JValue.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_b_Lorg_json_JSONObject_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Lorg/json/JSONObject;)V"), new JValue (p0));
		}
		/// <summary>
		/// Delegate cache for the BuildNotification callback. Its delegate returns an IntPtr
		/// because a Notification crosses JNI as a reference.
		/// </summary>
		static Delegate cb_buildNotification_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on BuildNotification.
		/// </summary>
		static Delegate GetBuildNotification_Landroid_content_Context_Handler ()
		{
			if (cb_buildNotification_Landroid_content_Context_ == null)
				cb_buildNotification_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BuildNotification_Landroid_content_Context_);
			return cb_buildNotification_Landroid_content_Context_;
		}

		/// <summary>
		/// Lets Java call a managed override of BuildNotification. It wraps both the this pointer
		/// and the Context argument without taking ownership of their references.
		/// </summary>
		static IntPtr n_BuildNotification_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed Notification into a new local reference that JNI
			// can hand back to the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildNotification (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method buildNotification, which takes a Context and returns a
		/// Notification.
		/// </summary>
		static IntPtr id_buildNotification_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='buildNotification' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("buildNotification", "(Landroid/content/Context;)Landroid/app/Notification;", "GetBuildNotification_Landroid_content_Context_Handler")]
		public override unsafe global::Android.App.Notification BuildNotification (global::Android.Content.Context p0)
		{
			// The ID is fetched once against class_ref.
			if (id_buildNotification_Landroid_content_Context_ == IntPtr.Zero)
				id_buildNotification_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "buildNotification", "(Landroid/content/Context;)Landroid/app/Notification;");
			// The finally block is empty, so exceptions from the call propagate unchanged.
			try {

				// The returned Java Notification is wrapped as a managed object. TransferLocalRef
				// gives the wrapper ownership of the local reference that the call produced.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (JNIEnv.CallObjectMethod (Handle, id_buildNotification_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "buildNotification", "(Landroid/content/Context;)Landroid/app/Notification;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Delegate cache for the SetLayoutIconDrawableId callback, typed to take an int and return
		/// an object reference.
		/// </summary>
		static Delegate cb_setLayoutIconDrawableId_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetLayoutIconDrawableId.
		/// </summary>
		static Delegate GetSetLayoutIconDrawableId_IHandler ()
		{
			if (cb_setLayoutIconDrawableId_I == null)
				cb_setLayoutIconDrawableId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLayoutIconDrawableId_I);
			return cb_setLayoutIconDrawableId_I;
		}

		/// <summary>
		/// Calls the managed setter for Java. The builder it returns is converted back into a local
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_SetLayoutIconDrawableId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutIconDrawableId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method setLayoutIconDrawableId, which returns the builder type.
		/// </summary>
		static IntPtr id_setLayoutIconDrawableId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='setLayoutIconDrawableId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLayoutIconDrawableId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;", "GetSetLayoutIconDrawableId_IHandler")]
		public virtual unsafe global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder SetLayoutIconDrawableId (int p0)
		{
			// Looked up only while the cached ID is zero.
			if (id_setLayoutIconDrawableId_I == IntPtr.Zero)
				id_setLayoutIconDrawableId_I = JNIEnv.GetMethodID (class_ref, "setLayoutIconDrawableId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;");
			// The finally block is empty, so exceptions pass through to the caller.
			try {

				// The int travels as a JValue. The builder that Java returns is wrapped with
				// TransferLocalRef, which allows calls to be chained.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLayoutIconDrawableId_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutIconDrawableId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Delegate cache for the SetLayoutIconId callback.
		/// </summary>
		static Delegate cb_setLayoutIconId_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once on request.
		/// </summary>
		static Delegate GetSetLayoutIconId_IHandler ()
		{
			if (cb_setLayoutIconId_I == null)
				cb_setLayoutIconId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLayoutIconId_I);
			return cb_setLayoutIconId_I;
		}

		/// <summary>
		/// Java-to-managed bridge. Its returned builder becomes a local reference for Java.
		/// </summary>
		static IntPtr n_SetLayoutIconId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutIconId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method setLayoutIconId.
		/// </summary>
		static IntPtr id_setLayoutIconId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='setLayoutIconId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLayoutIconId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;", "GetSetLayoutIconId_IHandler")]
		public virtual unsafe global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder SetLayoutIconId (int p0)
		{
			// One-time method ID lookup.
			if (id_setLayoutIconId_I == IntPtr.Zero)
				id_setLayoutIconId_I = JNIEnv.GetMethodID (class_ref, "setLayoutIconId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;");
			// The finally block is empty; exceptions pass through.
			try {

				// Passes p0 to Java and wraps the builder that comes back. For a subclass, the
				// non-virtual branch looks the ID up again on each call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLayoutIconId_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutIconId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Delegate cache for the SetLayoutId callback.
		/// </summary>
		static Delegate cb_setLayoutId_I;
#pragma warning disable 0169
		/// <summary>
		/// Located by the Register attribute on SetLayoutId.
		/// </summary>
		static Delegate GetSetLayoutId_IHandler ()
		{
			if (cb_setLayoutId_I == null)
				cb_setLayoutId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLayoutId_I);
			return cb_setLayoutId_I;
		}

		/// <summary>
		/// Forwards a Java call of setLayoutId to the managed SetLayoutId and returns the resulting
		/// builder as a local reference.
		/// </summary>
		static IntPtr n_SetLayoutId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method setLayoutId.
		/// </summary>
		static IntPtr id_setLayoutId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='setLayoutId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLayoutId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;", "GetSetLayoutId_IHandler")]
		public virtual unsafe global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder SetLayoutId (int p0)
		{
			// Fetched lazily against class_ref.
			if (id_setLayoutId_I == IntPtr.Zero)
				id_setLayoutId_I = JNIEnv.GetMethodID (class_ref, "setLayoutId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;");
			// No cleanup runs here; the empty finally block only wraps the call.
			try {

				// Same threshold dispatch as the other setters; the result is wrapped with
				// ownership of its local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLayoutId_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Delegate cache for the SetLayoutTextId callback.
		/// </summary>
		static Delegate cb_setLayoutTextId_I;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request only.
		/// </summary>
		static Delegate GetSetLayoutTextId_IHandler ()
		{
			if (cb_setLayoutTextId_I == null)
				cb_setLayoutTextId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLayoutTextId_I);
			return cb_setLayoutTextId_I;
		}

		/// <summary>
		/// Bridges a Java call of setLayoutTextId to the managed setter.
		/// </summary>
		static IntPtr n_SetLayoutTextId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutTextId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method setLayoutTextId.
		/// </summary>
		static IntPtr id_setLayoutTextId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='setLayoutTextId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLayoutTextId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;", "GetSetLayoutTextId_IHandler")]
		public virtual unsafe global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder SetLayoutTextId (int p0)
		{
			// Resolved once per process.
			if (id_setLayoutTextId_I == IntPtr.Zero)
				id_setLayoutTextId_I = JNIEnv.GetMethodID (class_ref, "setLayoutTextId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;");
			// The empty finally block leaves exceptions unhandled.
			try {

				// Virtual call for this exact type; non-virtual for a subclass. The returned
				// builder is wrapped for chaining.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLayoutTextId_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutTextId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Delegate cache for the SetLayoutTimeId callback.
		/// </summary>
		static Delegate cb_setLayoutTimeId_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetLayoutTimeId.
		/// </summary>
		static Delegate GetSetLayoutTimeId_IHandler ()
		{
			if (cb_setLayoutTimeId_I == null)
				cb_setLayoutTimeId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLayoutTimeId_I);
			return cb_setLayoutTimeId_I;
		}

		/// <summary>
		/// Calls the managed SetLayoutTimeId and hands the resulting builder back to Java.
		/// </summary>
		static IntPtr n_SetLayoutTimeId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutTimeId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method setLayoutTimeId.
		/// </summary>
		static IntPtr id_setLayoutTimeId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='setLayoutTimeId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLayoutTimeId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;", "GetSetLayoutTimeId_IHandler")]
		public virtual unsafe global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder SetLayoutTimeId (int p0)
		{
			// Lookup happens only once.
			if (id_setLayoutTimeId_I == IntPtr.Zero)
				id_setLayoutTimeId_I = JNIEnv.GetMethodID (class_ref, "setLayoutTimeId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;");
			// Exceptions from the JNI call propagate; the finally block does nothing.
			try {

				// Forwards p0 and wraps the returned builder with TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLayoutTimeId_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutTimeId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Delegate cache for the SetLayoutTitleId callback.
		/// </summary>
		static Delegate cb_setLayoutTitleId_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it the first time.
		/// </summary>
		static Delegate GetSetLayoutTitleId_IHandler ()
		{
			if (cb_setLayoutTitleId_I == null)
				cb_setLayoutTitleId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLayoutTitleId_I);
			return cb_setLayoutTitleId_I;
		}

		/// <summary>
		/// Java-to-managed bridge for setLayoutTitleId.
		/// </summary>
		static IntPtr n_SetLayoutTitleId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutTitleId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java method setLayoutTitleId.
		/// </summary>
		static IntPtr id_setLayoutTitleId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGCustomPushNotificationBuilder']/method[@name='setLayoutTitleId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLayoutTitleId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;", "GetSetLayoutTitleId_IHandler")]
		public virtual unsafe global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder SetLayoutTitleId (int p0)
		{
			// Fetched lazily on first use.
			if (id_setLayoutTitleId_I == IntPtr.Zero)
				id_setLayoutTitleId_I = JNIEnv.GetMethodID (class_ref, "setLayoutTitleId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;");
			// The empty finally block leaves errors to the caller.
			try {

				// Same threshold dispatch as the other setters; the builder that comes back is
				// wrapped so calls can be chained.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLayoutTitleId_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGCustomPushNotificationBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutTitleId", "(I)Lcom/tencent/android/tpush/XGCustomPushNotificationBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
