/*
 * Wraps a Java view class and two of its nested types so managed code can create the view, build
 * request objects and pass them to it through JNI. Each wrapper resolves its Java class through a
 * class_ref property that caches the class handle, and looks up every JNI constructor, method or
 * field ID once, keeping it in a static field for later calls. The usual flow is to get a Category
 * from its static properties, ValueOf or Values, then pass it with strings and an auth listener to
 * RequestParam.CreateRequestParam, and hand the result to SetCommentParam. SetCommentParam is also
 * registered with a native callback, so a Java-side call on a managed subclass reaches the managed
 * override.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;

namespace Com.Jalvabex.Talnenex.Sdk.Component.View
{
    [Register("com/jalvabex/talnenex/sdk/component/view/CommentComponentView", DoNotGenerateAcw = true)]
    public class CommentComponentView : FrameLayout
    {
        /// <summary>
        /// Zero until class_ref first runs; FindClass fills it through the ref argument and returns
        /// the cached handle on later calls.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor_Landroid_content_Context_;
        private static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        private static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        /// <summary>
        /// Holds the single JNI callback delegate for setCommentParam, built once by the handler
        /// method below and then reused.
        /// </summary>
        private static Delegate cb_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_;
        /// <summary>
        /// Method ID for setCommentParam, looked up on the first SetCommentParam call and reused
        /// afterwards.
        /// </summary>
        private static IntPtr id_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/component/view/CommentComponentView", ref java_class_handle); }
        }

        /// <summary>
        /// SetCommentParam compares this class and ThresholdType against the runtime type to choose
        /// between virtual and nonvirtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(CommentComponentView); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
        /// over the JNI reference or leaves it with the caller.
        /// </summary>
        protected CommentComponentView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public CommentComponentView(Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached to this object, so creating
            // another Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;)V";
            // A managed subclass maps to its own Java type, so creation goes by GetType() and the
            // signature rather than the cached base constructor ID; the base ID would build a
            // plain CommentComponentView and the subclass's overrides would never be reached from
            // Java.
            if (GetType() != typeof(CommentComponentView))
            {
                // Start allocates the Java object and Finish runs its constructor; SetHandle sits
                // between them so this managed object is bound to the Java instance before the
                // constructor body runs, and TransferLocalRef gives it ownership of the local
                // reference.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, new JValue[] { new JValue(context) }), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, signature, new JValue[] { new JValue(context) });
                return;
            }

            // Exact-type path: the constructor ID is looked up once and then reused for every
            // later instance.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, new JValue[] { new JValue(context) }), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue[] { new JValue(context) });
        }

        /// <summary>
        /// Same two-path creation as the single-argument constructor, with the attribute set and
        /// defStyle passed through as the second and third JNI arguments.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public CommentComponentView(Context context, IAttributeSet attrs, int defStyle)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (GetType() != typeof(CommentComponentView))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, new JValue[] { new JValue(context), new JValue(attrs), new JValue(defStyle) }), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, signature, new JValue[] { new JValue(context), new JValue(attrs), new JValue(defStyle) });
                return;
            }

            // Has its own cached ID because each Java constructor signature resolves to a
            // different method ID.
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID(class_ref, "<init>", signature);
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue[] { new JValue(context), new JValue(attrs), new JValue(defStyle) }), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue[] { new JValue(context), new JValue(attrs), new JValue(defStyle) });
        }

        /// <summary>
        /// Two-argument form (context and attribute set), created the same way; its ID field is
        /// separate from the three-argument one even though the names are close.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public CommentComponentView(Context context, IAttributeSet attrs)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (GetType() != typeof(CommentComponentView))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, new JValue[] { new JValue(context), new JValue(attrs) }), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, signature, new JValue[] { new JValue(context), new JValue(attrs) });
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue[] { new JValue(context), new JValue(attrs) }), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue[] { new JValue(context), new JValue(attrs) });
        }

        /// <summary>
        /// The Register attribute on SetCommentParam names this method; it wraps n_SetCommentParam
        /// in JNINativeWrapper.CreateDelegate and caches the result so each call returns the same
        /// delegate.
        /// </summary>
        private static Delegate GetSetCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_Handler()
        {
            if (cb_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_ == null)
                cb_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_));
            return cb_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_;
        }

        /// <summary>
        /// Runs when Java calls setCommentParam on an instance with a managed peer: it finds the
        /// managed object for this and for the argument, then calls the virtual SetCommentParam so
        /// any subclass override is used.
        /// </summary>
        private static void n_SetCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_(IntPtr jnienv, IntPtr native__this, IntPtr native_param)
        {
            CommentComponentView self = Java.Lang.Object.GetObject<CommentComponentView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer because both references belong to the Java caller; the wrappers must
            // not release them.
            RequestParam param = Java.Lang.Object.GetObject<RequestParam>(native_param, JniHandleOwnership.DoNotTransfer);
            self.SetCommentParam(param);
        }

        [Register("setCommentParam", "(Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;)V", "GetSetCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_Handler")]
        public virtual void SetCommentParam(RequestParam param)
        {
            if (id_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_ == IntPtr.Zero)
                id_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_ = JNIEnv.GetMethodID(class_ref, "setCommentParam", "(Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;)V");

            // On an exact CommentComponentView a normal virtual Java call is made.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_setCommentParam_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_RequestParam_, new JValue[] { new JValue(param) });
            }
            else
            {
                // For a managed subclass (for example one calling base.SetCommentParam from its
                // override), a nonvirtual call on ThresholdClass runs the Java implementation
                // directly instead of dispatching back into the managed override and recursing;
                // this ID is looked up on every such call, not cached.
                IntPtr methodId = JNIEnv.GetMethodID(ThresholdClass, "setCommentParam", "(Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;)V");
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, methodId, new JValue[] { new JValue(param) });
            }
        }

        /// <summary>
        /// Wraps a Java enum; instances come from the static properties, ValueOf or Values, since
        /// the only constructor is internal.
        /// </summary>
        [Register("com/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category", DoNotGenerateAcw = true)]
        public sealed class Category : Java.Lang.Enum
        {
            /// <summary>
            /// Field IDs for the MOVIE and TRAVEL constants, each looked up on first access to its
            /// property.
            /// </summary>
            private static IntPtr MOVIE_jfieldId;
            private static IntPtr TRAVEL_jfieldId;
            /// <summary>
            /// new hides the outer class's cache so this nested type keeps its own class handle.
            /// </summary>
            internal static new IntPtr java_class_handle;
            private static IntPtr id_getValue;
            private static IntPtr id_valueOf_Ljava_lang_String_;
            private static IntPtr id_values;

            [Register("MOVIE")]
            public static Category Movie
            {
                get
                {
                    if (MOVIE_jfieldId == IntPtr.Zero)
                        MOVIE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MOVIE", "Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;");
                    // The static field is read on every get rather than cached, so the value
                    // reflects the Java field at that moment.
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, MOVIE_jfieldId);
                    // TransferLocalRef hands the local reference from GetStaticObjectField to the
                    // wrapper, which then owns releasing it.
                    return Java.Lang.Object.GetObject<Category>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (MOVIE_jfieldId == IntPtr.Zero)
                        MOVIE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MOVIE", "Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;");
                    // The value is turned into a local reference only for the SetStaticField call
                    // and deleted right after, since the Java field keeps its own reference.
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, MOVIE_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            [Register("TRAVEL")]
            public static Category Travel
            {
                get
                {
                    if (TRAVEL_jfieldId == IntPtr.Zero)
                        TRAVEL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TRAVEL", "Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;");
                    // Same pattern as Movie: a fresh read of the Java static field on each get.
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, TRAVEL_jfieldId);
                    return Java.Lang.Object.GetObject<Category>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (TRAVEL_jfieldId == IntPtr.Zero)
                        TRAVEL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TRAVEL", "Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;");
                    // Local handle lives only across SetStaticField and is released immediately
                    // after.
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, TRAVEL_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            /// <summary>
            /// Resolves the nested Java class (note the $ in the name), caching it in this type's
            /// own java_class_handle.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(Category); }
            }

            /// <summary>
            /// Internal so that only JNI lookups create wrappers around existing Java enum objects.
            /// </summary>
            internal Category(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public string Value
            {
                [Register("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]
                get
                {
                    if (id_getValue == IntPtr.Zero)
                        id_getValue = JNIEnv.GetMethodID(class_ref, "getValue", "()Ljava/lang/String;");
                    // Calls getValue on the Java object; GetString with TransferLocalRef converts
                    // the returned Java string and releases its local reference.
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;", "")]
            public static Category ValueOf(string name)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;");
                // The managed name is copied into a Java string, which is released once valueOf
                // has returned and its result has been wrapped.
                IntPtr nativeName = JNIEnv.NewString(name);
                Category result = Java.Lang.Object.GetObject<Category>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, new JValue[] { new JValue(nativeName) }), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(nativeName);
                return result;
            }

            [Register("values", "()[Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;", "")]
            public static Category[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;");
                // Each call gets a new Java array from values() and converts it to a new managed
                // Category[], with TransferLocalRef releasing the Java array reference.
                return (Category[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(Category));
            }
        }

        [Register("com/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam", DoNotGenerateAcw = true)]
        public class RequestParam : Java.Lang.Object
        {
            /// <summary>
            /// Separate class handle cache for RequestParam, hiding the inherited field.
            /// </summary>
            internal static new IntPtr java_class_handle;
            /// <summary>
            /// Two cached method IDs, one per createRequestParam overload; they differ only by the
            /// extra string argument in the signature.
            /// </summary>
            private static IntPtr id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
            private static IntPtr id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

            internal static new IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(RequestParam); }
            }

            /// <summary>
            /// No public constructor: instances come from CreateRequestParam or from Java handing
            /// over an existing object.
            /// </summary>
            protected RequestParam(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register("createRequestParam", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;", "")]
            public static RequestParam CreateRequestParam(string p0, string p1, string p2, Category category, Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener listener)
            {
                if (id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
                    id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetStaticMethodID(class_ref, "createRequestParam", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;");
                // Each string gets its own local reference, which is released only after the
                // static call has returned.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                IntPtr native_p1 = JNIEnv.NewString(p1);
                IntPtr native_p2 = JNIEnv.NewString(p2);
                JValue[] args = new JValue[]
                {
                    new JValue(native_p0),
                    new JValue(native_p1),
                    new JValue(native_p2),
                    new JValue(category),
                    new JValue(listener)
                };
                // The returned RequestParam reference is adopted by the wrapper through
                // TransferLocalRef.
                RequestParam result = Java.Lang.Object.GetObject<RequestParam>(JNIEnv.CallStaticObjectMethod(class_ref, id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, args), JniHandleOwnership.TransferLocalRef);
                // The three string references are deleted after the call; deleting them earlier
                // would pass invalid references to Java.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                return result;
            }

            [Register("createRequestParam", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;", "")]
            public static RequestParam CreateRequestParam(string p0, string p1, string p2, string p3, Category category, Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener listener)
            {
                if (id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
                    id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetStaticMethodID(class_ref, "createRequestParam", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$Category;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)Lcom/jalvabex/talnenex/sdk/component/view/CommentComponentView$RequestParam;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                IntPtr native_p1 = JNIEnv.NewString(p1);
                IntPtr native_p2 = JNIEnv.NewString(p2);
                // The fourth string needs its own local reference and its own DeleteLocalRef
                // below.
                IntPtr native_p3 = JNIEnv.NewString(p3);
                JValue[] args = new JValue[]
                {
                    new JValue(native_p0),
                    new JValue(native_p1),
                    new JValue(native_p2),
                    new JValue(native_p3),
                    new JValue(category),
                    new JValue(listener)
                };
                // The same wrapping and ownership rules as the other overload apply to the result.
                RequestParam result = Java.Lang.Object.GetObject<RequestParam>(JNIEnv.CallStaticObjectMethod(class_ref, id_createRequestParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_view_CommentComponentView_Category_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, args), JniHandleOwnership.TransferLocalRef);
                // All four string references are released after the call; the Java side has
                // already received them by this point.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
                return result;
            }
        }
    }
}
