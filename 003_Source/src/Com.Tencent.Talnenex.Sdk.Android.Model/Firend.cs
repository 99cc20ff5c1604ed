/*
 * Wraps a Java object with three string properties, each backed by Java getter and setter methods
 * called through JNI. Accessors cache their method IDs in static fields on first use. Like BaseVO,
 * they call virtually for exact instances and non-virtually through ThresholdClass for managed
 * subclasses. Each accessor also has an n_ callback and a handler getter named in its Register
 * attribute, so Java code calling these methods on a managed subclass is routed to the C#
 * property. Strings cross the boundary as Java string references made with JNIEnv.NewString and
 * read back with GetString.
 */
using System;
using System.Text;
using Java.Lang;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.model']/class[@name='Firend']//*"
    [Register("com/tencent/talnenex/sdk/android/model/Firend", DoNotGenerateAcw = true)]
    public class Firend : Java.Lang.Object
    {
        /// <summary>
        /// Global class reference cached by class_ref; id_ctor holds the no-argument constructor ID
        /// once a direct construction first needs it.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/model/Firend", ref java_class_handle); }
        }

        /// <summary>
        /// An exact Firend calls each Java accessor virtually. A managed subclass calls Firend's
        /// Java implementation non-virtually, so a C# override that calls base does not recurse
        /// through Java.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Firend); }
        }

        /// <summary>
        /// Wrapping constructor the runtime uses for Java objects that already exist.
        /// </summary>
        protected Firend(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public Firend() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when Java created the object and the runtime is attaching this
            // peer, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created from its own Java type so Java sees its overrides; a
            // plain Firend uses the cached Java constructor below.
            if (GetType() != typeof(Firend))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        /// <summary>
        /// Callback delegates and method IDs for the headurl accessors, each filled once on first
        /// use and then reused.
        /// </summary>
        private static Delegate cb_getHeadurl;
        private static Delegate cb_setHeadurl_Ljava_lang_String_;
        private static IntPtr id_getHeadurl;
        private static IntPtr id_setHeadurl_Ljava_lang_String_;

        private static Delegate GetGetHeadurlHandler()
        {
            if (cb_getHeadurl == null)
                cb_getHeadurl = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetHeadurl));
            return cb_getHeadurl;
        }

        /// <summary>
        /// Called from Java for getHeadurl on a managed subclass. It reads the C# property and
        /// returns a new Java string local reference, which the JVM then owns.
        /// </summary>
        private static IntPtr n_GetHeadurl(IntPtr jnienv, IntPtr native__this)
        {
            Firend self = GetObject<Firend>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Headurl);
        }

        private static Delegate GetSetHeadurl_Ljava_lang_String_Handler()
        {
            if (cb_setHeadurl_Ljava_lang_String_ == null)
                cb_setHeadurl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetHeadurl_Ljava_lang_String_));
            return cb_setHeadurl_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java for setHeadurl. The argument is read without taking ownership, because
        /// the JVM releases it after the call.
        /// </summary>
        private static void n_SetHeadurl_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Firend self = GetObject<Firend>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Headurl = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        public virtual string Headurl
        {
            [Register("getHeadurl", "()Ljava/lang/String;", "GetGetHeadurlHandler")]
            get
            {
                if (id_getHeadurl == IntPtr.Zero)
                    id_getHeadurl = JNIEnv.GetMethodID(class_ref, "getHeadurl", "()Ljava/lang/String;");

                IntPtr result;
                // On a Firend instance, GetType() equals ThresholdType and the cached
                // id_getHeadurl is used. On a managed subclass, the ID is looked up against
                // ThresholdClass on every call and invoked non-virtually.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_getHeadurl);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getHeadurl", "()Ljava/lang/String;"));
                // TransferLocalRef copies the Java string into a managed string and releases the
                // local reference returned by the call.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setHeadurl", "(Ljava/lang/String;)V", "GetSetHeadurl_Ljava_lang_String_Handler")]
            set
            {
                if (id_setHeadurl_Ljava_lang_String_ == IntPtr.Zero)
                    id_setHeadurl_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setHeadurl", "(Ljava/lang/String;)V");

                // The Java string is a local reference owned by this setter and is deleted after
                // the call, so repeated sets do not fill the JNI local reference table.
                IntPtr native_value = JNIEnv.NewString(value);
                JValue[] args = new JValue[1];
                args[0] = new JValue(native_value);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setHeadurl_Ljava_lang_String_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setHeadurl", "(Ljava/lang/String;)V"), args);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Same lazy caching as for headurl, here for the name accessors.
        /// </summary>
        private static Delegate cb_getName;
        private static Delegate cb_setName_Ljava_lang_String_;
        private static IntPtr id_getName;
        private static IntPtr id_setName_Ljava_lang_String_;

        private static Delegate GetGetNameHandler()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetName));
            return cb_getName;
        }

        /// <summary>
        /// Java-to-C# bridge for getName, handled like n_GetHeadurl: the property value goes back
        /// as a new Java string.
        /// </summary>
        private static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            Firend self = GetObject<Firend>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Name);
        }

        private static Delegate GetSetName_Ljava_lang_String_Handler()
        {
            if (cb_setName_Ljava_lang_String_ == null)
                cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetName_Ljava_lang_String_));
            return cb_setName_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridge for setName; the incoming Java string is borrowed, not owned, and copied into the
        /// managed property.
        /// </summary>
        private static void n_SetName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Firend self = GetObject<Firend>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Name = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        public virtual string Name
        {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                if (id_getName == IntPtr.Zero)
                    id_getName = JNIEnv.GetMethodID(class_ref, "getName", "()Ljava/lang/String;");

                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_getName);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getName", "()Ljava/lang/String;"));
                // The local reference returned by getName is consumed here, so callers receive a
                // plain managed string.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
            set
            {
                if (id_setName_Ljava_lang_String_ == IntPtr.Zero)
                    id_setName_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setName", "(Ljava/lang/String;)V");

                // The temporary Java string lives only for this call and is released after the
                // Java setter returns.
                IntPtr native_value = JNIEnv.NewString(value);
                JValue[] args = new JValue[1];
                args[0] = new JValue(native_value);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setName_Ljava_lang_String_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setName", "(Ljava/lang/String;)V"), args);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Cached callbacks and method IDs for the nick accessors, filled the same way as those for
        /// headurl and name.
        /// </summary>
        private static Delegate cb_getNick;
        private static Delegate cb_setNick_Ljava_lang_String_;
        private static IntPtr id_getNick;
        private static IntPtr id_setNick_Ljava_lang_String_;

        private static Delegate GetGetNickHandler()
        {
            if (cb_getNick == null)
                cb_getNick = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetNick));
            return cb_getNick;
        }

        /// <summary>
        /// Java-to-C# bridge for getNick on a managed subclass, returning the property as a new
        /// Java string reference.
        /// </summary>
        private static IntPtr n_GetNick(IntPtr jnienv, IntPtr native__this)
        {
            Firend self = GetObject<Firend>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Nick);
        }

        private static Delegate GetSetNick_Ljava_lang_String_Handler()
        {
            if (cb_setNick_Ljava_lang_String_ == null)
                cb_setNick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetNick_Ljava_lang_String_));
            return cb_setNick_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridge for setNick; the Java argument is copied into a managed string without taking its
        /// reference.
        /// </summary>
        private static void n_SetNick_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Firend self = GetObject<Firend>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Nick = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        public virtual string Nick
        {
            [Register("getNick", "()Ljava/lang/String;", "GetGetNickHandler")]
            get
            {
                if (id_getNick == IntPtr.Zero)
                    id_getNick = JNIEnv.GetMethodID(class_ref, "getNick", "()Ljava/lang/String;");

                IntPtr result;
                // Same dispatch rule as the other getters: cached ID for an exact Firend, a fresh
                // non-virtual lookup for a subclass.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_getNick);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getNick", "()Ljava/lang/String;"));
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setNick", "(Ljava/lang/String;)V", "GetSetNick_Ljava_lang_String_Handler")]
            set
            {
                if (id_setNick_Ljava_lang_String_ == IntPtr.Zero)
                    id_setNick_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setNick", "(Ljava/lang/String;)V");

                // As with the other setters, the Java string is created here and deleted after the
                // call.
                IntPtr native_value = JNIEnv.NewString(value);
                JValue[] args = new JValue[1];
                args[0] = new JValue(native_value);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setNick_Ljava_lang_String_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setNick", "(Ljava/lang/String;)V"), args);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }

}
