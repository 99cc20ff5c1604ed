/*
 * Wraps a Java SharedPreferences class and its nested editor class so that .NET code can call
 * them, and so that Java can call back into managed overrides. Apart from the constructors, every
 * bound Java method has three parts: a static method ID cached on first use; a public virtual
 * wrapper that turns the arguments into JNI values, calls Java, converts the result and frees the
 * local references it made; and a static n_ callback, reached through a lazily built delegate that
 * the Register attribute names. Every wrapper calls Java virtually when the runtime type equals
 * ThresholdType, and otherwise calls non-virtually on ThresholdClass. Both classes build their
 * Java object the same way: a handle that is already set ends the constructor, a subclass is built
 * by its type, and the exact type uses the cached constructor ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Database;
using Java.Util;

namespace Com.Tencent.MM.Sdk {
    [Register("com/tencent/mm/sdk/MMSharedPreferences", DoNotGenerateAcw = true)]
    public class MMSharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        /// <summary>
        /// Cached JNI reference to the Java class, filled in by JNIEnv.FindClass the first time
        /// class_ref is read. REditor keeps its own separate field of the same name.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Method ID of the Java constructor that takes a Context. It stays IntPtr.Zero until the
        /// first direct construction of this exact type looks it up.
        /// </summary>
        private static IntPtr id_ctor_Landroid_content_Context_;
        /// <summary>
        /// Each cb_ field holds the marshalling delegate for one Java-to-managed callback. It is
        /// created once, then returned on every later request, and the static field keeps it
        /// reachable for as long as native code may call it.
        /// </summary>
        private static Delegate cb_getAll;
        /// <summary>
        /// Each id_ field caches the JNI method ID for one Java method. IntPtr.Zero means it has
        /// not been looked up yet, and every wrapper checks for that before its first call.
        /// </summary>
        private static IntPtr id_getAll;
        private static Delegate cb_contains_Ljava_lang_String_;
        private static IntPtr id_contains_Ljava_lang_String_;
        private static Delegate cb_edit;
        private static IntPtr id_edit;
        private static Delegate cb_getBoolean_Ljava_lang_String_Z;
        private static IntPtr id_getBoolean_Ljava_lang_String_Z;
        private static Delegate cb_getFloat_Ljava_lang_String_F;
        private static IntPtr id_getFloat_Ljava_lang_String_F;
        private static Delegate cb_getInt_Ljava_lang_String_I;
        private static IntPtr id_getInt_Ljava_lang_String_I;
        private static Delegate cb_getLong_Ljava_lang_String_J;
        private static IntPtr id_getLong_Ljava_lang_String_J;
        private static Delegate cb_getString_Ljava_lang_String_Ljava_lang_String_;
        private static IntPtr id_getString_Ljava_lang_String_Ljava_lang_String_;
        private static Delegate cb_getStringSet_Ljava_lang_String_Ljava_util_Set_;
        private static IntPtr id_getStringSet_Ljava_lang_String_Ljava_util_Set_;
        private static Delegate cb_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_;
        private static IntPtr id_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_;
        private static Delegate cb_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_;
        private static IntPtr id_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_;

        /// <summary>
        /// Resolves the Java class by its JNI name. Passing java_class_handle by ref lets FindClass
        /// store the reference there, so later reads reuse it instead of searching again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/tencent/mm/sdk/MMSharedPreferences", ref java_class_handle);
            }
        }

        /// <summary>
        /// The wrappers use this class as the target of their non-virtual calls when the object is
        /// a managed subclass. Those calls then run this class's Java implementation of the method.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        /// <summary>
        /// Compared with GetType() in every wrapper. Only an object whose runtime type is exactly
        /// MMSharedPreferences makes the plain virtual JNI call.
        /// </summary>
        protected override Type ThresholdType
        {
            get
            {
                return typeof(MMSharedPreferences);
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value tells
        /// the base class whether the wrapper takes ownership of javaReference or only borrows it.
        /// </summary>
        protected MMSharedPreferences(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Starts the base with IntPtr.Zero and DoNotTransfer, so that no Java object is tied to
        /// this wrapper until the body creates one.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public MMSharedPreferences(Context paramContext) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java peer is already attached during base construction.
            // Making a second Java object here would leave two peers for one managed instance.
            if (Handle != IntPtr.Zero)
                return;

            // The Context goes to Java as its own Java reference through JValue, so no local
            // reference is created here and none has to be deleted.
            JValue[] args = new JValue[] { new JValue(paramContext) };
            // A managed subclass needs its Java peer to be an instance of the subclass's Java
            // class, so its overrides can be reached from Java. Creation by type handles that case
            // and then returns early.
            if (GetType() != typeof(MMSharedPreferences))
            {
                // The new object arrives as a local reference. TransferLocalRef hands it to the
                // wrapper, which then owns and manages that reference.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", args), JniHandleOwnership.TransferLocalRef);
                // The handle is set between the two calls, so the managed peer is already bound
                // when FinishCreateInstance runs the Java constructor.
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", args);
                return;
            }

            // Looks up the constructor ID once, under JNI's special constructor name "<init>", and
            // reuses it for every later direct construction.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, args);
        }

        /// <summary>
        /// The Register attribute on the All getter names this method. It returns the delegate that
        /// lets Java's getAll on a subclass peer reach n_GetAll, and builds the delegate only on
        /// the first request.
        /// </summary>
        private static Delegate GetGetAllHandler()
        {
            if (cb_getAll == null)
                cb_getAll = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetAll));
            return cb_getAll;
        }

        /// <summary>
        /// Entry point from Java for getAll. The incoming references belong to the JNI call frame,
        /// so they are only borrowed (DoNotTransfer). The managed dictionary from All is turned
        /// into a new local reference that is handed back to Java.
        /// </summary>
        private static IntPtr n_GetAll(IntPtr jnienv, IntPtr native__this)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, object>.ToLocalJniHandle(self.All);
        }

        /// <summary>
        /// Returns the Java map as a managed dictionary through the JavaDictionary bridge. The
        /// virtual or non-virtual choice below follows the same rule as every other wrapper in this
        /// file.
        /// </summary>
        public virtual IDictionary<string, object> All
        {
            [Register("getAll", "()Ljava/util/Map;", "GetGetAllHandler")]
            get
            {
                if (id_getAll == IntPtr.Zero)
                    id_getAll = JNIEnv.GetMethodID(class_ref, "getAll", "()Ljava/util/Map;");
                IntPtr result;
                // The non-virtual branch looks up the method ID on ThresholdClass on every call
                // instead of using the cached id_getAll. Only the exact-type branch benefits from
                // the cache.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_getAll);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAll", "()Ljava/util/Map;"));
                // TransferLocalRef gives the returned map reference to the dictionary wrapper, so
                // no separate DeleteLocalRef is needed for the result.
                return JavaDictionary<string, object>.FromJniHandle(result, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetContains_Ljava_lang_String_Handler()
        {
            if (cb_contains_Ljava_lang_String_ == null)
                cb_contains_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_Contains_Ljava_lang_String_));
            return cb_contains_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java key into a .NET string without taking ownership of the argument
        /// reference, then sends it to the virtual Contains. An override in a subclass therefore
        /// answers the Java call.
        /// </summary>
        private static bool n_Contains_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
            return self.Contains(key);
        }

        /// <summary>
        /// Reports whether the Java object holds the key. The key becomes a temporary Java string
        /// that lives only for the duration of the call.
        /// </summary>
        [Register("contains", "(Ljava/lang/String;)Z", "GetContains_Ljava_lang_String_Handler")]
        public virtual bool Contains(string paramString)
        {
            if (id_contains_Ljava_lang_String_ == IntPtr.Zero)
                id_contains_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "contains", "(Ljava/lang/String;)Z");
            // NewString creates a local reference. It has to stay alive until the Java call
            // returns, and it is deleted after the result is read.
            IntPtr native_paramString = JNIEnv.NewString(paramString);
            JValue[] args = new JValue[] { new JValue(native_paramString) };
            bool result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallBooleanMethod(Handle, id_contains_Ljava_lang_String_, args);
            else
                result = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "contains", "(Ljava/lang/String;)Z"), args);
            // Deleting the key reference right away stops local references from piling up when
            // this is called many times within one native frame.
            JNIEnv.DeleteLocalRef(native_paramString);
            return result;
        }

        private static Delegate GetEditHandler()
        {
            if (cb_edit == null)
                cb_edit = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Edit));
            return cb_edit;
        }

        /// <summary>
        /// Entry point from Java for edit. The editor returned by the managed Edit is passed back
        /// as a new local reference to its Java object.
        /// </summary>
        private static IntPtr n_Edit(IntPtr jnienv, IntPtr native__this)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Edit());
        }

        /// <summary>
        /// Asks the Java object for an editor and wraps whatever Java returns as
        /// ISharedPreferencesEditor. Changes go through that editor, not through this object.
        /// </summary>
        [Register("edit", "()Landroid/content/SharedPreferences$Editor;", "GetEditHandler")]
        public virtual ISharedPreferencesEditor Edit()
        {
            if (id_edit == IntPtr.Zero)
                id_edit = JNIEnv.GetMethodID(class_ref, "edit", "()Landroid/content/SharedPreferences$Editor;");
            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_edit);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "edit", "()Landroid/content/SharedPreferences$Editor;"));
            // GetObject takes ownership of the returned local reference (TransferLocalRef) while
            // it finds or creates the managed wrapper for the editor.
            return Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetGetBoolean_Ljava_lang_String_ZHandler()
        {
            if (cb_getBoolean_Ljava_lang_String_Z == null)
                cb_getBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool, bool>(n_GetBoolean_Ljava_lang_String_Z));
            return cb_getBoolean_Ljava_lang_String_Z;
        }

        /// <summary>
        /// The Java boolean default is passed unchanged to GetBoolean, so a managed override
        /// receives the same two values that Java supplied.
        /// </summary>
        private static bool n_GetBoolean_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, bool paramBoolean)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
            return self.GetBoolean(key, paramBoolean);
        }

        /// <summary>
        /// Reads a boolean for the key. paramBoolean goes to Java as the second argument of
        /// getBoolean(String, boolean).
        /// </summary>
        [Register("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler")]
        public virtual bool GetBoolean(string paramString, bool paramBoolean)
        {
            if (id_getBoolean_Ljava_lang_String_Z == IntPtr.Zero)
                id_getBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID(class_ref, "getBoolean", "(Ljava/lang/String;Z)Z");
            IntPtr native_paramString = JNIEnv.NewString(paramString);
            // The args order must match the signature (Ljava/lang/String;Z): the key reference
            // first, then the boolean. For example, GetBoolean("shown", false) sends [reference to
            // "shown", false].
            JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramBoolean) };
            bool result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallBooleanMethod(Handle, id_getBoolean_Ljava_lang_String_Z, args);
            else
                result = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getBoolean", "(Ljava/lang/String;Z)Z"), args);
            // The key reference is freed only after the call returns. The boolean result is a JNI
            // primitive and needs no conversion or cleanup.
            JNIEnv.DeleteLocalRef(native_paramString);
            return result;
        }

        private static Delegate GetGetFloat_Ljava_lang_String_FHandler()
        {
            if (cb_getFloat_Ljava_lang_String_F == null)
                cb_getFloat_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, float, float>(n_GetFloat_Ljava_lang_String_F));
            return cb_getFloat_Ljava_lang_String_F;
        }

        /// <summary>
        /// Same relay as the boolean callback, for floats: the key is borrowed and converted, and
        /// the float default goes unchanged to the virtual GetFloat.
        /// </summary>
        private static float n_GetFloat_Ljava_lang_String_F(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, float paramFloat)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
            return self.GetFloat(key, paramFloat);
        }

        /// <summary>
        /// Reads a float. The float default is a JNI primitive that JValue carries directly, so the
        /// key string is the only reference to free.
        /// </summary>
        [Register("getFloat", "(Ljava/lang/String;F)F", "GetGetFloat_Ljava_lang_String_FHandler")]
        public virtual float GetFloat(string paramString, float paramFloat)
        {
            if (id_getFloat_Ljava_lang_String_F == IntPtr.Zero)
                id_getFloat_Ljava_lang_String_F = JNIEnv.GetMethodID(class_ref, "getFloat", "(Ljava/lang/String;F)F");
            IntPtr native_paramString = JNIEnv.NewString(paramString);
            // The args order follows the signature (Ljava/lang/String;F). For GetFloat("scale",
            // 1.5f), Java receives the key reference and 1.5.
            JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramFloat) };
            float result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallFloatMethod(Handle, id_getFloat_Ljava_lang_String_F, args);
            else
                result = JNIEnv.CallNonvirtualFloatMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFloat", "(Ljava/lang/String;F)F"), args);
            JNIEnv.DeleteLocalRef(native_paramString);
            return result;
        }

        private static Delegate GetGetInt_Ljava_lang_String_IHandler()
        {
            if (cb_getInt_Ljava_lang_String_I == null)
                cb_getInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int, int>(n_GetInt_Ljava_lang_String_I));
            return cb_getInt_Ljava_lang_String_I;
        }

        /// <summary>
        /// Relays Java's getInt to the virtual GetInt, borrowing the key reference and passing the
        /// int default through unchanged.
        /// </summary>
        private static int n_GetInt_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, int paramInt)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
            return self.GetInt(key, paramInt);
        }

        /// <summary>
        /// Reads an int. The result comes back as a plain int from CallIntMethod or
        /// CallNonvirtualIntMethod and is returned as is.
        /// </summary>
        [Register("getInt", "(Ljava/lang/String;I)I", "GetGetInt_Ljava_lang_String_IHandler")]
        public virtual int GetInt(string paramString, int paramInt)
        {
            if (id_getInt_Ljava_lang_String_I == IntPtr.Zero)
                id_getInt_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "getInt", "(Ljava/lang/String;I)I");
            IntPtr native_paramString = JNIEnv.NewString(paramString);
            JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramInt) };
            int result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallIntMethod(Handle, id_getInt_Ljava_lang_String_I, args);
            else
                result = JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getInt", "(Ljava/lang/String;I)I"), args);
            JNIEnv.DeleteLocalRef(native_paramString);
            return result;
        }

        private static Delegate GetGetLong_Ljava_lang_String_JHandler()
        {
            if (cb_getLong_Ljava_lang_String_J == null)
                cb_getLong_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, long, long>(n_GetLong_Ljava_lang_String_J));
            return cb_getLong_Ljava_lang_String_J;
        }

        /// <summary>
        /// Relays Java's getLong to the virtual GetLong. The long default is passed through
        /// unchanged, as a 64-bit value.
        /// </summary>
        private static long n_GetLong_Ljava_lang_String_J(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, long paramLong)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
            return self.GetLong(key, paramLong);
        }

        /// <summary>
        /// Reads a long. The JNI type letter J in the signature stands for long, and the call uses
        /// the Long family of JNIEnv calls.
        /// </summary>
        [Register("getLong", "(Ljava/lang/String;J)J", "GetGetLong_Ljava_lang_String_JHandler")]
        public virtual long GetLong(string paramString, long paramLong)
        {
            if (id_getLong_Ljava_lang_String_J == IntPtr.Zero)
                id_getLong_Ljava_lang_String_J = JNIEnv.GetMethodID(class_ref, "getLong", "(Ljava/lang/String;J)J");
            IntPtr native_paramString = JNIEnv.NewString(paramString);
            // The 64-bit default is stored directly in the JValue, so only the key string needs a
            // local reference.
            JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramLong) };
            long result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallLongMethod(Handle, id_getLong_Ljava_lang_String_J, args);
            else
                result = JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLong", "(Ljava/lang/String;J)J"), args);
            JNIEnv.DeleteLocalRef(native_paramString);
            return result;
        }

        private static Delegate GetGetString_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_getString_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_getString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_GetString_Ljava_lang_String_Ljava_lang_String_));
            return cb_getString_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both Java strings are borrowed and converted. The managed result is then turned into a
        /// new Java string, and that new local reference becomes the return value Java receives.
        /// </summary>
        private static IntPtr n_GetString_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString1, IntPtr native_paramString2)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString1, JniHandleOwnership.DoNotTransfer);
            string defaultValue = JNIEnv.GetString(native_paramString2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.GetString(key, defaultValue));
        }

        /// <summary>
        /// Reads a string. Both the key and the default become temporary Java strings, and a
        /// returned Java string is converted back into a .NET string.
        /// </summary>
        [Register("getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual string GetString(string paramString1, string paramString2)
        {
            if (id_getString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_getString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
            // Two local references are created here, one for the key and one for the default. Both
            // stay alive until after the result is read.
            IntPtr native_paramString1 = JNIEnv.NewString(paramString1);
            IntPtr native_paramString2 = JNIEnv.NewString(paramString2);
            JValue[] args = new JValue[] { new JValue(native_paramString1), new JValue(native_paramString2) };
            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_getString_Ljava_lang_String_Ljava_lang_String_, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), args);
            // The result is converted with TransferLocalRef, so the returned Java string reference
            // is owned and handled by the conversion. Only the two argument references are deleted
            // by hand after it.
            string value = JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_paramString1);
            JNIEnv.DeleteLocalRef(native_paramString2);
            return value;
        }

        private static Delegate GetGetStringSet_Ljava_lang_String_Ljava_util_Set_Handler()
        {
            if (cb_getStringSet_Ljava_lang_String_Ljava_util_Set_ == null)
                cb_getStringSet_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_GetStringSet_Ljava_lang_String_Ljava_util_Set_));
            return cb_getStringSet_Ljava_lang_String_Ljava_util_Set_;
        }

        /// <summary>
        /// The incoming Java set is wrapped as an ICollection without taking ownership. The
        /// collection returned by the managed GetStringSet is turned into a new local reference for
        /// Java.
        /// </summary>
        private static IntPtr n_GetStringSet_Ljava_lang_String_Ljava_util_Set_(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, IntPtr native_paramSet)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
            ICollection<string> defaultValues = JavaSet<string>.FromJniHandle(native_paramSet, JniHandleOwnership.DoNotTransfer);
            return JavaSet<string>.ToLocalJniHandle(self.GetStringSet(key, defaultValues));
        }

        /// <summary>
        /// Reads a string set. The managed default collection is turned into a Java Set before the
        /// call, and the returned Java Set is wrapped as a managed collection.
        /// </summary>
        [Register("getStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;", "GetGetStringSet_Ljava_lang_String_Ljava_util_Set_Handler")]
        public virtual ICollection<string> GetStringSet(string paramString, ICollection<string> paramSet)
        {
            if (id_getStringSet_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
                id_getStringSet_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID(class_ref, "getStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;");
            IntPtr native_paramString = JNIEnv.NewString(paramString);
            // ToLocalJniHandle produces a local reference to a Java Set for the managed
            // collection. This method deletes that reference itself after the call.
            IntPtr native_paramSet = JavaSet<string>.ToLocalJniHandle(paramSet);
            JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(native_paramSet) };
            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_getStringSet_Ljava_lang_String_Ljava_util_Set_, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;"), args);
            // The returned Set reference is handed to the JavaSet wrapper (TransferLocalRef), so
            // the managed result stays valid after the argument references are deleted below.
            ICollection<string> values = JavaSet<string>.FromJniHandle(result, JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_paramString);
            // Both argument references are deleted only after the result is wrapped, so Java held
            // live arguments for the whole call.
            JNIEnv.DeleteLocalRef(native_paramSet);
            return values;
        }

        private static Delegate GetRegisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_Handler()
        {
            if (cb_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ == null)
                cb_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_RegisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_));
            return cb_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_;
        }

        /// <summary>
        /// Wraps the Java listener as its managed interface without taking ownership, then passes
        /// it to the virtual method so a subclass can intercept registration.
        /// </summary>
        private static void n_RegisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ISharedPreferencesOnSharedPreferenceChangeListener listener = Java.Lang.Object.GetObject<ISharedPreferencesOnSharedPreferenceChangeListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            self.RegisterOnSharedPreferenceChangeListener(listener);
        }

        /// <summary>
        /// Passes a listener to Java. The listener is a Java object, so JValue passes its existing
        /// reference and there is no local reference to delete afterwards.
        /// </summary>
        [Register("registerOnSharedPreferenceChangeListener", "(Landroid/content/SharedPreferences$OnSharedPreferenceChangeListener;)V", "GetRegisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_Handler")]
        public virtual void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener paramOnSharedPreferenceChangeListener)
        {
            if (id_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ == IntPtr.Zero)
                id_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ = JNIEnv.GetMethodID(class_ref, "registerOnSharedPreferenceChangeListener", "(Landroid/content/SharedPreferences$OnSharedPreferenceChangeListener;)V");
            // A managed listener reaches Java through its own Java peer. What Java stores is that
            // peer, not the .NET object.
            JValue[] args = new JValue[] { new JValue(paramOnSharedPreferenceChangeListener) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_registerOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "registerOnSharedPreferenceChangeListener", "(Landroid/content/SharedPreferences$OnSharedPreferenceChangeListener;)V"), args);
        }

        private static Delegate GetUnregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_Handler()
        {
            if (cb_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ == null)
                cb_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_UnregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_));
            return cb_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_;
        }

        /// <summary>
        /// Mirrors the register callback: the listener reference is borrowed and wrapped, then
        /// passed to the virtual UnregisterOnSharedPreferenceChangeListener.
        /// </summary>
        private static void n_UnregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            MMSharedPreferences self = Java.Lang.Object.GetObject<MMSharedPreferences>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ISharedPreferencesOnSharedPreferenceChangeListener listener = Java.Lang.Object.GetObject<ISharedPreferencesOnSharedPreferenceChangeListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            self.UnregisterOnSharedPreferenceChangeListener(listener);
        }

        /// <summary>
        /// Removes a listener by passing the same Java peer reference that registration passed. A
        /// different wrapper object around the same peer carries the same Java reference.
        /// </summary>
        [Register("unregisterOnSharedPreferenceChangeListener", "(Landroid/content/SharedPreferences$OnSharedPreferenceChangeListener;)V", "GetUnregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_Handler")]
        public virtual void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener paramOnSharedPreferenceChangeListener)
        {
            if (id_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ == IntPtr.Zero)
                id_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_ = JNIEnv.GetMethodID(class_ref, "unregisterOnSharedPreferenceChangeListener", "(Landroid/content/SharedPreferences$OnSharedPreferenceChangeListener;)V");
            JValue[] args = new JValue[] { new JValue(paramOnSharedPreferenceChangeListener) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_unregisterOnSharedPreferenceChangeListener_Landroid_content_SharedPreferences_OnSharedPreferenceChangeListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "unregisterOnSharedPreferenceChangeListener", "(Landroid/content/SharedPreferences$OnSharedPreferenceChangeListener;)V"), args);
        }

        /// <summary>
        /// Binds the nested Java editor class, built from a ContentResolver. It uses the same
        /// cached IDs, callbacks and virtual/non-virtual call choice as the outer class, and all of
        /// its state is static and separate from the outer class.
        /// </summary>
        [Register("com/tencent/mm/sdk/MMSharedPreferences$REditor", DoNotGenerateAcw = true)]
        public class REditor : Java.Lang.Object, ISharedPreferencesEditor
        {
            /// <summary>
            /// Holds the nested class's own Java class reference, kept apart from the outer class's
            /// field so that each class_ref resolves its own JNI name.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Method ID of the editor's Java constructor that takes a ContentResolver, looked up
            /// on the first direct construction.
            /// </summary>
            private static IntPtr id_ctor_Landroid_content_ContentResolver_;
            /// <summary>
            /// The cb_ and id_ pairs below work the same way as the outer class's pairs, one pair
            /// per editor method.
            /// </summary>
            private static Delegate cb_apply;
            private static IntPtr id_apply;
            private static Delegate cb_clear;
            private static IntPtr id_clear;
            private static Delegate cb_commit;
            private static IntPtr id_commit;
            private static Delegate cb_putBoolean_Ljava_lang_String_Z;
            private static IntPtr id_putBoolean_Ljava_lang_String_Z;
            private static Delegate cb_putFloat_Ljava_lang_String_F;
            private static IntPtr id_putFloat_Ljava_lang_String_F;
            private static Delegate cb_putInt_Ljava_lang_String_I;
            private static IntPtr id_putInt_Ljava_lang_String_I;
            private static Delegate cb_putLong_Ljava_lang_String_J;
            private static IntPtr id_putLong_Ljava_lang_String_J;
            private static Delegate cb_putString_Ljava_lang_String_Ljava_lang_String_;
            private static IntPtr id_putString_Ljava_lang_String_Ljava_lang_String_;
            private static Delegate cb_putStringSet_Ljava_lang_String_Ljava_util_Set_;
            private static IntPtr id_putStringSet_Ljava_lang_String_Ljava_util_Set_;
            private static Delegate cb_remove_Ljava_lang_String_;
            private static IntPtr id_remove_Ljava_lang_String_;

            /// <summary>
            /// Resolves the nested class by its JNI name, in which $ separates the outer class from
            /// the inner one, and caches it in this class's java_class_handle.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("com/tencent/mm/sdk/MMSharedPreferences$REditor", ref java_class_handle);
                }
            }

            /// <summary>
            /// Target of the non-virtual calls the editor wrappers make when the runtime type is a
            /// subclass of REditor.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Every editor wrapper compares GetType() against this to choose between a virtual and
            /// a non-virtual JNI call.
            /// </summary>
            protected override Type ThresholdType
            {
                get
                {
                    return typeof(MMSharedPreferences.REditor);
                }
            }

            /// <summary>
            /// Wraps an existing Java editor, for example one returned from Edit or from a Put
            /// method, according to the ownership given in transfer.
            /// </summary>
            protected REditor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds a new Java editor from a ContentResolver. It follows the same three steps as
            /// the outer constructor: return early if a handle is set, build by type for a
            /// subclass, or use the cached constructor ID.
            /// </summary>
            [Register(".ctor", "(Landroid/content/ContentResolver;)V", "")]
            public REditor(ContentResolver paramContentResolver) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Stops here if the base constructor has already bound a Java peer, so a second
                // Java editor is never created for this wrapper.
                if (Handle != IntPtr.Zero)
                    return;

                JValue[] args = new JValue[] { new JValue(paramContentResolver) };
                // A subclass of REditor is created by its own type so that its Java peer can send
                // overridden calls back into managed code.
                if (GetType() != typeof(MMSharedPreferences.REditor))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/ContentResolver;)V", args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/ContentResolver;)V", args);
                    return;
                }

                // The constructor ID is looked up once under "<init>" with the ContentResolver
                // signature, then reused.
                if (id_ctor_Landroid_content_ContentResolver_ == IntPtr.Zero)
                    id_ctor_Landroid_content_ContentResolver_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/ContentResolver;)V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_ContentResolver_, args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_ContentResolver_, args);
            }

            /// <summary>
            /// Builds the delegate for Java's apply only on the first request. Since apply returns
            /// void, the delegate is an Action, not a Func.
            /// </summary>
            private static Delegate GetApplyHandler()
            {
                if (cb_apply == null)
                    cb_apply = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Apply));
                return cb_apply;
            }

            /// <summary>
            /// Entry point from Java for apply. It wraps the Java reference without taking
            /// ownership and calls the virtual Apply.
            /// </summary>
            private static void n_Apply(IntPtr jnienv, IntPtr native__this)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                self.Apply();
            }

            /// <summary>
            /// Calls Java's apply, which takes no arguments. No local references are made, so there
            /// is nothing to clean up afterwards.
            /// </summary>
            [Register("apply", "()V", "GetApplyHandler")]
            public virtual void Apply()
            {
                if (id_apply == IntPtr.Zero)
                    id_apply = JNIEnv.GetMethodID(class_ref, "apply", "()V");
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_apply);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "apply", "()V"));
            }

            private static Delegate GetClearHandler()
            {
                if (cb_clear == null)
                    cb_clear = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Clear));
                return cb_clear;
            }

            /// <summary>
            /// Relays Java's clear and returns the resulting editor to Java as a new local
            /// reference.
            /// </summary>
            private static IntPtr n_Clear(IntPtr jnienv, IntPtr native__this)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.Clear());
            }

            /// <summary>
            /// Calls Java's clear and wraps the returned editor. Returning the editor lets calls be
            /// chained, as in Clear().PutInt("a", 1).
            /// </summary>
            [Register("clear", "()Landroid/content/SharedPreferences$Editor;", "GetClearHandler")]
            public virtual ISharedPreferencesEditor Clear()
            {
                if (id_clear == IntPtr.Zero)
                    id_clear = JNIEnv.GetMethodID(class_ref, "clear", "()Landroid/content/SharedPreferences$Editor;");
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_clear);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "clear", "()Landroid/content/SharedPreferences$Editor;"));
                return Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetCommitHandler()
            {
                if (cb_commit == null)
                    cb_commit = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_Commit));
                return cb_commit;
            }

            /// <summary>
            /// Relays Java's commit to the virtual Commit and returns its boolean straight to Java.
            /// </summary>
            private static bool n_Commit(IntPtr jnienv, IntPtr native__this)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return self.Commit();
            }

            /// <summary>
            /// Calls Java's commit and returns its boolean result. Each branch returns directly
            /// because there is nothing to free.
            /// </summary>
            [Register("commit", "()Z", "GetCommitHandler")]
            public virtual bool Commit()
            {
                if (id_commit == IntPtr.Zero)
                    id_commit = JNIEnv.GetMethodID(class_ref, "commit", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_commit);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "commit", "()Z"));
            }

            private static Delegate GetPutBoolean_Ljava_lang_String_ZHandler()
            {
                if (cb_putBoolean_Ljava_lang_String_Z == null)
                    cb_putBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>(n_PutBoolean_Ljava_lang_String_Z));
                return cb_putBoolean_Ljava_lang_String_Z;
            }

            /// <summary>
            /// Borrows and converts the Java key, calls the virtual PutBoolean, and passes the
            /// returned editor back to Java as a new local reference.
            /// </summary>
            private static IntPtr n_PutBoolean_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, bool paramBoolean)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.PutBoolean(key, paramBoolean));
            }

            /// <summary>
            /// Writes a boolean through the Java editor and returns the editor Java returns. That
            /// allows chains such as PutBoolean("a", true).PutInt("b", 2).Commit().
            /// </summary>
            [Register("putBoolean", "(Ljava/lang/String;Z)Landroid/content/SharedPreferences$Editor;", "GetPutBoolean_Ljava_lang_String_ZHandler")]
            public virtual ISharedPreferencesEditor PutBoolean(string paramString, bool paramBoolean)
            {
                if (id_putBoolean_Ljava_lang_String_Z == IntPtr.Zero)
                    id_putBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID(class_ref, "putBoolean", "(Ljava/lang/String;Z)Landroid/content/SharedPreferences$Editor;");
                IntPtr native_paramString = JNIEnv.NewString(paramString);
                JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramBoolean) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_putBoolean_Ljava_lang_String_Z, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putBoolean", "(Ljava/lang/String;Z)Landroid/content/SharedPreferences$Editor;"), args);
                // The returned editor is wrapped before the key reference is deleted. The Java
                // call has finished by now, so freeing the key cannot affect the result.
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString);
                return editor;
            }

            private static Delegate GetPutFloat_Ljava_lang_String_FHandler()
            {
                if (cb_putFloat_Ljava_lang_String_F == null)
                    cb_putFloat_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, float, IntPtr>(n_PutFloat_Ljava_lang_String_F));
                return cb_putFloat_Ljava_lang_String_F;
            }

            /// <summary>
            /// Relays Java's putFloat: the key is borrowed and converted, and the float goes
            /// unchanged to the virtual PutFloat.
            /// </summary>
            private static IntPtr n_PutFloat_Ljava_lang_String_F(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, float paramFloat)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.PutFloat(key, paramFloat));
            }

            /// <summary>
            /// Writes a float through the Java editor. The key string is the only local reference
            /// made, and it is deleted once the returned editor has been wrapped.
            /// </summary>
            [Register("putFloat", "(Ljava/lang/String;F)Landroid/content/SharedPreferences$Editor;", "GetPutFloat_Ljava_lang_String_FHandler")]
            public virtual ISharedPreferencesEditor PutFloat(string paramString, float paramFloat)
            {
                if (id_putFloat_Ljava_lang_String_F == IntPtr.Zero)
                    id_putFloat_Ljava_lang_String_F = JNIEnv.GetMethodID(class_ref, "putFloat", "(Ljava/lang/String;F)Landroid/content/SharedPreferences$Editor;");
                IntPtr native_paramString = JNIEnv.NewString(paramString);
                JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramFloat) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_putFloat_Ljava_lang_String_F, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putFloat", "(Ljava/lang/String;F)Landroid/content/SharedPreferences$Editor;"), args);
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString);
                return editor;
            }

            private static Delegate GetPutInt_Ljava_lang_String_IHandler()
            {
                if (cb_putInt_Ljava_lang_String_I == null)
                    cb_putInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int, IntPtr>(n_PutInt_Ljava_lang_String_I));
                return cb_putInt_Ljava_lang_String_I;
            }

            /// <summary>
            /// Relays Java's putInt to the virtual PutInt and passes the returned editor back to
            /// Java.
            /// </summary>
            private static IntPtr n_PutInt_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, int paramInt)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.PutInt(key, paramInt));
            }

            /// <summary>
            /// Writes an int. For PutInt("count", 3), Java receives [reference to "count", 3],
            /// which matches the (Ljava/lang/String;I) parameters.
            /// </summary>
            [Register("putInt", "(Ljava/lang/String;I)Landroid/content/SharedPreferences$Editor;", "GetPutInt_Ljava_lang_String_IHandler")]
            public virtual ISharedPreferencesEditor PutInt(string paramString, int paramInt)
            {
                if (id_putInt_Ljava_lang_String_I == IntPtr.Zero)
                    id_putInt_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "putInt", "(Ljava/lang/String;I)Landroid/content/SharedPreferences$Editor;");
                IntPtr native_paramString = JNIEnv.NewString(paramString);
                JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramInt) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_putInt_Ljava_lang_String_I, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putInt", "(Ljava/lang/String;I)Landroid/content/SharedPreferences$Editor;"), args);
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString);
                return editor;
            }

            private static Delegate GetPutLong_Ljava_lang_String_JHandler()
            {
                if (cb_putLong_Ljava_lang_String_J == null)
                    cb_putLong_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, long, IntPtr>(n_PutLong_Ljava_lang_String_J));
                return cb_putLong_Ljava_lang_String_J;
            }

            /// <summary>
            /// Relays Java's putLong. The 64-bit value is passed through unchanged to the virtual
            /// PutLong.
            /// </summary>
            private static IntPtr n_PutLong_Ljava_lang_String_J(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, long paramLong)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.PutLong(key, paramLong));
            }

            /// <summary>
            /// Writes a long through the Java editor, using the J (long) signature. The pattern is
            /// the same as the other Put wrappers.
            /// </summary>
            [Register("putLong", "(Ljava/lang/String;J)Landroid/content/SharedPreferences$Editor;", "GetPutLong_Ljava_lang_String_JHandler")]
            public virtual ISharedPreferencesEditor PutLong(string paramString, long paramLong)
            {
                if (id_putLong_Ljava_lang_String_J == IntPtr.Zero)
                    id_putLong_Ljava_lang_String_J = JNIEnv.GetMethodID(class_ref, "putLong", "(Ljava/lang/String;J)Landroid/content/SharedPreferences$Editor;");
                IntPtr native_paramString = JNIEnv.NewString(paramString);
                JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(paramLong) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_putLong_Ljava_lang_String_J, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putLong", "(Ljava/lang/String;J)Landroid/content/SharedPreferences$Editor;"), args);
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString);
                return editor;
            }

            private static Delegate GetPutString_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_putString_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_putString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_PutString_Ljava_lang_String_Ljava_lang_String_));
                return cb_putString_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Borrows and converts both Java strings, then passes the key and value to the virtual
            /// PutString. The returned editor goes back to Java as a new local reference.
            /// </summary>
            private static IntPtr n_PutString_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString1, IntPtr native_paramString2)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString1, JniHandleOwnership.DoNotTransfer);
                string value = JNIEnv.GetString(native_paramString2, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.PutString(key, value));
            }

            /// <summary>
            /// Writes a string. The key and the value each become a temporary Java string, and both
            /// references are deleted after the call.
            /// </summary>
            [Register("putString", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/SharedPreferences$Editor;", "GetPutString_Ljava_lang_String_Ljava_lang_String_Handler")]
            public virtual ISharedPreferencesEditor PutString(string paramString1, string paramString2)
            {
                if (id_putString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_putString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "putString", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/SharedPreferences$Editor;");
                // The key and the value each get a local reference, so the cleanup below must
                // delete two references, not one.
                IntPtr native_paramString1 = JNIEnv.NewString(paramString1);
                IntPtr native_paramString2 = JNIEnv.NewString(paramString2);
                JValue[] args = new JValue[] { new JValue(native_paramString1), new JValue(native_paramString2) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_putString_Ljava_lang_String_Ljava_lang_String_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putString", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/SharedPreferences$Editor;"), args);
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString1);
                JNIEnv.DeleteLocalRef(native_paramString2);
                return editor;
            }

            private static Delegate GetPutStringSet_Ljava_lang_String_Ljava_util_Set_Handler()
            {
                if (cb_putStringSet_Ljava_lang_String_Ljava_util_Set_ == null)
                    cb_putStringSet_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_PutStringSet_Ljava_lang_String_Ljava_util_Set_));
                return cb_putStringSet_Ljava_lang_String_Ljava_util_Set_;
            }

            /// <summary>
            /// Wraps the Java set as an ICollection without taking ownership and passes it, with
            /// the converted key, to the virtual PutStringSet.
            /// </summary>
            private static IntPtr n_PutStringSet_Ljava_lang_String_Ljava_util_Set_(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString, IntPtr native_paramSet)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
                ICollection<string> values = JavaSet<string>.FromJniHandle(native_paramSet, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.PutStringSet(key, values));
            }

            /// <summary>
            /// Writes a string set. The managed collection is turned into a Java Set local
            /// reference, which is passed to putStringSet and deleted after the call.
            /// </summary>
            [Register("putStringSet", "(Ljava/lang/String;Ljava/util/Set;)Landroid/content/SharedPreferences$Editor;", "GetPutStringSet_Ljava_lang_String_Ljava_util_Set_Handler")]
            public virtual ISharedPreferencesEditor PutStringSet(string paramString, ICollection<string> paramSet)
            {
                if (id_putStringSet_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
                    id_putStringSet_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID(class_ref, "putStringSet", "(Ljava/lang/String;Ljava/util/Set;)Landroid/content/SharedPreferences$Editor;");
                IntPtr native_paramString = JNIEnv.NewString(paramString);
                // The Set made here is a local reference that this method owns. It is freed next
                // to the key reference after the returned editor is wrapped.
                IntPtr native_paramSet = JavaSet<string>.ToLocalJniHandle(paramSet);
                JValue[] args = new JValue[] { new JValue(native_paramString), new JValue(native_paramSet) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_putStringSet_Ljava_lang_String_Ljava_util_Set_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putStringSet", "(Ljava/lang/String;Ljava/util/Set;)Landroid/content/SharedPreferences$Editor;"), args);
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString);
                JNIEnv.DeleteLocalRef(native_paramSet);
                return editor;
            }

            private static Delegate GetRemove_Ljava_lang_String_Handler()
            {
                if (cb_remove_Ljava_lang_String_ == null)
                    cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Remove_Ljava_lang_String_));
                return cb_remove_Ljava_lang_String_;
            }

            /// <summary>
            /// Relays Java's remove, converting the key, and passes the editor returned by the
            /// virtual Remove back to Java.
            /// </summary>
            private static IntPtr n_Remove_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_paramString)
            {
                MMSharedPreferences.REditor self = Java.Lang.Object.GetObject<MMSharedPreferences.REditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string key = JNIEnv.GetString(native_paramString, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.Remove(key));
            }

            /// <summary>
            /// Removes a key through the Java editor. Only the key becomes a temporary Java string,
            /// and it is deleted after the returned editor is wrapped.
            /// </summary>
            [Register("remove", "(Ljava/lang/String;)Landroid/content/SharedPreferences$Editor;", "GetRemove_Ljava_lang_String_Handler")]
            public virtual ISharedPreferencesEditor Remove(string paramString)
            {
                if (id_remove_Ljava_lang_String_ == IntPtr.Zero)
                    id_remove_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "remove", "(Ljava/lang/String;)Landroid/content/SharedPreferences$Editor;");
                IntPtr native_paramString = JNIEnv.NewString(paramString);
                JValue[] args = new JValue[] { new JValue(native_paramString) };
                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_remove_Ljava_lang_String_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "remove", "(Ljava/lang/String;)Landroid/content/SharedPreferences$Editor;"), args);
                ISharedPreferencesEditor editor = Java.Lang.Object.GetObject<ISharedPreferencesEditor>(result, JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_paramString);
                return editor;
            }
        }
    }
}
