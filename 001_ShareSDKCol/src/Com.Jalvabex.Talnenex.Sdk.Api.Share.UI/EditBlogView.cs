/*
 * Lets C# code drive a Java text-editing view over JNI and receive two kinds of Java callbacks as
 * C# events. Calls from C# look up and cache JNI method IDs, then invoke the Java methods. Calls
 * from Java enter through static n_ methods, which find the managed peer and dispatch to its
 * virtual methods. Each listener interface has two helpers: an invoker, which wraps a Java object
 * that implements the interface, and an implementor, a Java-side object that forwards callbacks to
 * a C# handler. The Enter and Selection events hold their implementor weakly, create it on first
 * subscription and register it through the matching setter.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share.UI {

	/// <summary>
	/// Binds to an existing Java class of this name; DoNotGenerateAcw=true tells the build not to
	/// produce a Java wrapper class, so the Java class itself has to exist at run time.
	/// </summary>
	[Register ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView", DoNotGenerateAcw=true)]
	public class EditBlogView : Android.Widget.EditText {

		/// <summary>
		/// The third Register argument names the invoker type used when a Java object of this
		/// interface reaches C# without a managed peer.
		/// </summary>
		[Register ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnEnterListener", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.UI.EditBlogView/IOnEnterListenerInvoker")]
		public interface IOnEnterListener : IJavaObject {

			[Register ("onEnterKey", "()V", "GetOnEnterKeyHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.UI.EditBlogView/IOnEnterListenerInvoker, ShareSDKCol")]
			void OnEnterKey ();
		}

		/// <summary>
		/// Wraps a Java OnEnterListener object that has no C# implementation, so C# callers can
		/// invoke its onEnterKey through JNI.
		/// </summary>
		[Register ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnEnterListener", DoNotGenerateAcw=true)]
		internal class IOnEnterListenerInvoker : Java.Lang.Object, IOnEnterListener {

			/// <summary>
			/// Set once by the static initializer and read only by Validate; it refers to the
			/// interface, whereas class_ref refers to the concrete class of the wrapped object.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnEnterListener");

			/// <summary>
			/// Global reference to the wrapped object's concrete class; owned by this instance and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IOnEnterListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnEnterListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle to an object of the wrong Java type
			/// fails with InvalidCastException instead of being wrapped; the message names the
			/// actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ui.EditBlogView.OnEnterListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose does not
			/// delete it again; the base then releases the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnEnterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame, so it is promoted to a global reference for later calls and the local one
				// is deleted at once to keep the local reference table from filling.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Method lookups in OnEnterKey resolve against the concrete class held here rather
			/// than against the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnEnterListenerInvoker); }
			}

			/// <summary>
			/// Created on first request and then reused; the static field also keeps the delegate
			/// from being garbage collected while Java may still call it.
			/// </summary>
			static Delegate cb_onEnterKey;

			/// <summary>
			/// Named in the interface's Register attribute; the runtime calls it to obtain the
			/// entry point through which Java reaches a C# implementation of onEnterKey.
			/// </summary>
			static Delegate GetOnEnterKeyHandler ()
			{
				if (cb_onEnterKey == null)
					cb_onEnterKey = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEnterKey);
				return cb_onEnterKey;
			}

			/// <summary>
			/// Entry point from Java: resolves the C# object behind native__this without taking
			/// ownership of the reference (DoNotTransfer) and calls its OnEnterKey.
			/// </summary>
			static void n_OnEnterKey (IntPtr jnienv, IntPtr native__this)
			{
				IOnEnterListener __this = Java.Lang.Object.GetObject<IOnEnterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnEnterKey ();
			}

			IntPtr id_onEnterKey;

			/// <summary>
			/// The method ID is fetched from class_ref on the first call and cached per instance;
			/// the call then runs the Java object's own onEnterKey.
			/// </summary>
			public void OnEnterKey ()
			{
				if (id_onEnterKey == IntPtr.Zero)
					id_onEnterKey = JNIEnv.GetMethodID (class_ref, "onEnterKey", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onEnterKey);
			}
		}

		/// <summary>
		/// Java-side object created from C#; when Java calls onEnterKey on it, the call lands in
		/// OnEnterKey below and is raised to the C# Handler. The Enter event creates and registers
		/// it.
		/// </summary>
		[Register ("mono/com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView_OnEnterListenerImplementor")]
		internal sealed class IOnEnterListenerImplementor : Java.Lang.Object, IOnEnterListener {

			/// <summary>
			/// Passed as sender to handlers; __CreateIOnEnterListenerImplementor sets it to the
			/// owning view.
			/// </summary>
			object sender;

			public EventHandler Handler;

			public IOnEnterListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView_OnEnterListenerImplementor", "()V", new JValue [0]),
					JniHandleOwnership.TransferLocalRef)
			{
				// Creation takes two steps: StartCreateInstance allocates the Java object and
				// hands its local reference to this wrapper (TransferLocalRef), then
				// FinishCreateInstance runs the Java no-argument constructor.
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				this.sender = sender;
			}

			public void OnEnterKey ()
			{
				// Copying the delegate first means the null check and the call see the same value
				// even if Handler is changed concurrently.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Used by the Enter remove accessor to decide when no handlers remain and the Java
			/// listener can be cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnEnterListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[Register ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnSelectionListener", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.UI.EditBlogView/IOnSelectionListenerInvoker")]
		public interface IOnSelectionListener : IJavaObject {

			[Register ("onSelectionChanged", "(II)V", "GetOnSelectionChanged_IIHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.UI.EditBlogView/IOnSelectionListenerInvoker, ShareSDKCol")]
			void OnSelectionChanged (int p0, int p1);
		}

		/// <summary>
		/// Same pattern as IOnEnterListenerInvoker, for a Java OnSelectionListener object.
		/// </summary>
		[Register ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnSelectionListener", DoNotGenerateAcw=true)]
		internal class IOnSelectionListenerInvoker : Java.Lang.Object, IOnSelectionListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnSelectionListener");

			IntPtr class_ref;

			public static IOnSelectionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnSelectionListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ui.EditBlogView.OnSelectionListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnSelectionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnSelectionListenerInvoker); }
			}

			static Delegate cb_onSelectionChanged_II;

			static Delegate GetOnSelectionChanged_IIHandler ()
			{
				if (cb_onSelectionChanged_II == null)
					cb_onSelectionChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnSelectionChanged_II);
				return cb_onSelectionChanged_II;
			}

			/// <summary>
			/// Java entry point for onSelectionChanged; the two ints arrive unchanged and go to the
			/// C# implementation's OnSelectionChanged.
			/// </summary>
			static void n_OnSelectionChanged_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				IOnSelectionListener __this = Java.Lang.Object.GetObject<IOnSelectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSelectionChanged (p0, p1);
			}

			IntPtr id_onSelectionChanged_II;

			/// <summary>
			/// Both ints are wrapped as JValue in their original order to match the (II)V
			/// signature; the method ID is cached per instance after the first call.
			/// </summary>
			public void OnSelectionChanged (int p0, int p1)
			{
				if (id_onSelectionChanged_II == IntPtr.Zero)
					id_onSelectionChanged_II = JNIEnv.GetMethodID (class_ref, "onSelectionChanged", "(II)V");
				JNIEnv.CallVoidMethod (Handle, id_onSelectionChanged_II, new JValue [] { new JValue (p0), new JValue (p1) });
			}
		}

		/// <summary>
		/// Carries the two ints from an onSelectionChanged callback to Selection handlers, exposed
		/// read-only as P0 and P1 in the order Java passed them.
		/// </summary>
		public class SelectionEventArgs : EventArgs
		{
			private int p0, p1;

			public SelectionEventArgs(int p0, int p1)
			{
				this.p0 = p0; this.p1 = p1;
			}

			public int P0 {
				get { return p0; }
			}

			public int P1 
			{
				get { return p1; }
			}
		}

		/// <summary>
		/// Java-side listener that turns onSelectionChanged calls into the Selection event; it is
		/// built with the same two-step creation as IOnEnterListenerImplementor.
		/// </summary>
		[Register ("mono/com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView_OnSelectionListenerImplementor")]
		internal sealed class IOnSelectionListenerImplementor : Java.Lang.Object, IOnSelectionListener {

			object sender;

			public EventHandler<SelectionEventArgs> Handler;

			public IOnSelectionListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView_OnSelectionListenerImplementor", "()V", new JValue [0]),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				this.sender = sender;
			}

			/// <summary>
			/// A new SelectionEventArgs is made for each callback, so handlers never share one
			/// argument object across calls.
			/// </summary>
			public void OnSelectionChanged (int p0, int p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new SelectionEventArgs (p0, p1));
			}

			/// <summary>
			/// Lets the Selection remove accessor detect that the last handler is gone.
			/// </summary>
			internal static bool __IsEmpty (IOnSelectionListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Cache for the Java class reference; filled on the first read of class_ref and reused
		/// afterward.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// FindClass with a ref argument does the lookup only while java_class_handle is still
		/// zero, so repeated reads are cheap.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ui/EditBlogView", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this binding and C#
		/// subclasses; the virtual methods below compare GetType() with ThresholdType to choose
		/// between virtual and nonvirtual JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (EditBlogView); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; it adopts the handle according to
		/// transfer and creates no new Java instance.
		/// </summary>
		protected EditBlogView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public EditBlogView (Context p0, IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime builds this object for an existing Java
			// instance, and in that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments are marshaled once and reused for both creation steps below.
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a C# subclass the Java object is created from the subclass's own Java type, so
			// its overrides are reachable from Java; that path finds the constructor by signature
			// instead of by cached ID.
			if (GetType () != typeof (EditBlogView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Cached in a static field, so only the first construction of exactly EditBlogView
			// looks the constructor ID up.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public EditBlogView (Context p0, IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] __args = new JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Same flow as the two-argument constructor, with the int marshaled as the third
			// argument to match the (Context, AttributeSet, int) Java constructor.
			if (GetType () != typeof (EditBlogView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_;

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public EditBlogView (Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			// Same flow as the two-argument constructor, passing only the Context.
			if (GetType () != typeof (EditBlogView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		static Delegate cb_correctPosition_I;

		/// <summary>
		/// Returns one cached delegate wrapping n_CorrectPosition_I; CorrectPosition's Register
		/// attribute names this method so the runtime can route Java calls of correctPosition into
		/// C# overrides.
		/// </summary>
		static Delegate GetCorrectPosition_IHandler ()
		{
			if (cb_correctPosition_I == null)
				cb_correctPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_CorrectPosition_I);
			return cb_correctPosition_I;
		}

		/// <summary>
		/// Java-to-C# path: finds the peer for native__this and calls the virtual CorrectPosition,
		/// so a C# override supplies the int that Java receives.
		/// </summary>
		static int n_CorrectPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			EditBlogView __this = Java.Lang.Object.GetObject<EditBlogView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CorrectPosition (p0);
		}

		static IntPtr id_correctPosition_I;

		[Register ("correctPosition", "(I)I", "GetCorrectPosition_IHandler")]
		public virtual int CorrectPosition (int p0)
		{
			if (id_correctPosition_I == IntPtr.Zero)
				id_correctPosition_I = JNIEnv.GetMethodID (class_ref, "correctPosition", "(I)I");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);

			// For exactly EditBlogView a normal virtual JNI call is used. For a C# subclass a
			// nonvirtual call runs the Java implementation directly; a virtual call would reach
			// the subclass's Java override, which calls back into the C# override, whose base call
			// would land here again and recurse without end. The nonvirtual method ID is looked up
			// on each call and is not cached.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_correctPosition_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "correctPosition", "(I)I"), __args);
		}

		static Delegate cb_enableSelectionChanged_Z;

		static Delegate GetEnableSelectionChanged_ZHandler ()
		{
			if (cb_enableSelectionChanged_Z == null)
				cb_enableSelectionChanged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableSelectionChanged_Z);
			return cb_enableSelectionChanged_Z;
		}

		static void n_EnableSelectionChanged_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			EditBlogView __this = Java.Lang.Object.GetObject<EditBlogView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableSelectionChanged (p0);
		}

		static IntPtr id_enableSelectionChanged_Z;

		[Register ("enableSelectionChanged", "(Z)V", "GetEnableSelectionChanged_ZHandler")]
		public virtual void EnableSelectionChanged (bool p0)
		{
			if (id_enableSelectionChanged_Z == IntPtr.Zero)
				id_enableSelectionChanged_Z = JNIEnv.GetMethodID (class_ref, "enableSelectionChanged", "(Z)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);

			// Same dispatch rule as CorrectPosition, with no result; the bool is marshaled as a
			// JNI boolean (Z).
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_enableSelectionChanged_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableSelectionChanged", "(Z)V"), __args);
		}

		static Delegate cb_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_;

		static Delegate GetSetOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_Handler ()
		{
			if (cb_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_ == null)
				cb_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_);
			return cb_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_;
		}

		static void n_SetOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			EditBlogView __this = Java.Lang.Object.GetObject<EditBlogView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle from Java is turned into its C# object, or into an
			// IOnEnterListenerInvoker wrapper when it is a plain Java implementation, before the
			// virtual setter runs.
			IOnEnterListener p0 = Java.Lang.Object.GetObject<IOnEnterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnEnterListener (p0);
		}

		static IntPtr id_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_;

		[Register ("setOnEnterListener", "(Lcom/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnEnterListener;)V", "GetSetOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_Handler")]
		public virtual void SetOnEnterListener (IOnEnterListener p0)
		{
			if (id_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_ == IntPtr.Zero)
				id_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_ = JNIEnv.GetMethodID (class_ref, "setOnEnterListener", "(Lcom/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnEnterListener;)V");
			JValue[] __args = new JValue [1];
			// Marshals the listener as its Java handle; the Enter remove accessor passes null here
			// once no handlers remain.
			__args [0] = new JValue (p0);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnEnterListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnEnterListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnEnterListener", "(Lcom/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnEnterListener;)V"), __args);
		}

		static Delegate cb_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_;

		static Delegate GetSetOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_Handler ()
		{
			if (cb_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_ == null)
				cb_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_);
			return cb_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_;
		}

		static void n_SetOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			EditBlogView __this = Java.Lang.Object.GetObject<EditBlogView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java selection listener to a C# object or invoker the same way as the
			// enter listener above.
			IOnSelectionListener p0 = Java.Lang.Object.GetObject<IOnSelectionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSelectionListener (p0);
		}

		static IntPtr id_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_;

		[Register ("setOnSelectionListener", "(Lcom/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnSelectionListener;)V", "GetSetOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_Handler")]
		public virtual void SetOnSelectionListener (IOnSelectionListener p0)
		{
			if (id_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_ == IntPtr.Zero)
				id_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_ = JNIEnv.GetMethodID (class_ref, "setOnSelectionListener", "(Lcom/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnSelectionListener;)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnSelectionListener_Lcom_jalvabex_talnenex_sdk_api_share_ui_EditBlogView_OnSelectionListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSelectionListener", "(Lcom/jalvabex/talnenex/sdk/api/share/ui/EditBlogView$OnSelectionListener;)V"), __args);
		}

		/// <summary>
		/// Holds the current Enter implementor weakly; add reuses it while it is still alive and
		/// otherwise creates and registers a new one.
		/// </summary>
		WeakReference weak_implementor_SetOnEnterListener;

		/// <summary>
		/// The first subscription creates an implementor, registers it through SetOnEnterListener
		/// and adds the handler; later subscriptions only add to the implementor's Handler.
		/// </summary>
		public event EventHandler Enter {
			add {
				EventHelper.AddEventHandler<IOnEnterListener, IOnEnterListenerImplementor> (
						ref weak_implementor_SetOnEnterListener,
						__CreateIOnEnterListenerImplementor,
						SetOnEnterListener,
						__h => __h.Handler += value);
			}
			// Removes the handler, and once __IsEmpty reports no handlers left, unregisters the
			// implementor by calling SetOnEnterListener(null).
			remove {
				EventHelper.RemoveEventHandler<IOnEnterListener, IOnEnterListenerImplementor> (
						ref weak_implementor_SetOnEnterListener,
						IOnEnterListenerImplementor.__IsEmpty,
						__v => SetOnEnterListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper; the view itself becomes the sender of Enter events.
		/// </summary>
		IOnEnterListenerImplementor __CreateIOnEnterListenerImplementor ()
		{
			return new IOnEnterListenerImplementor (this);
		}

		/// <summary>
		/// Same role as weak_implementor_SetOnEnterListener, for the Selection event.
		/// </summary>
		WeakReference weak_implementor_SetOnSelectionListener;

		/// <summary>
		/// Works like Enter, but handlers receive SelectionEventArgs holding the two ints from each
		/// onSelectionChanged callback.
		/// </summary>
		public event EventHandler<SelectionEventArgs> Selection {
			add {
				EventHelper.AddEventHandler<IOnSelectionListener, IOnSelectionListenerImplementor> (
						ref weak_implementor_SetOnSelectionListener,
						__CreateIOnSelectionListenerImplementor,
						SetOnSelectionListener,
						__h => __h.Handler += value);
			}
			// After the last handler goes, SetOnSelectionListener(null) unregisters the
			// implementor.
			remove {
				EventHelper.RemoveEventHandler<IOnSelectionListener, IOnSelectionListenerImplementor> (
						ref weak_implementor_SetOnSelectionListener,
						IOnSelectionListenerImplementor.__IsEmpty,
						__v => SetOnSelectionListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the Selection implementor, with the view as sender.
		/// </summary>
		IOnSelectionListenerImplementor __CreateIOnSelectionListenerImplementor ()
		{
			return new IOnSelectionListenerImplementor (this);
		}
	}
}
