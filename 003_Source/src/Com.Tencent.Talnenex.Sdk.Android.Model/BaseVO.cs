/*
 * Exposes a Java model base class to C#. Each wrapper method looks up its Java method once, caches
 * the ID in a static field and invokes it on the wrapped Java object through JNI. The AnalyseBody
 * overloads take a JSON array or object and return a Java object. AnalyseHead turns a JSON object
 * into a string-keyed dictionary. Each method is paired with an n_ callback and a handler getter
 * named in its Register attribute, so Java calls on a managed subclass reach the C# override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.IO;
using Org.Json;

namespace Com.Tencent.Talnenex.Sdk.Android.Model
{
    [Register("com/tencent/talnenex/sdk/android/model/BaseVO", DoNotGenerateAcw = true)]
    public abstract class BaseVO : Java.Lang.Object, ISerializable
    {
        /// <summary>
        /// These mirror the Java class's static int constants and are bound by their Java field
        /// names; the five values run from 0 to 4 and are all distinct.
        /// </summary>
        [Register("TYPE_BEAN")]
        public const int TypeBean = 0;
        [Register("TYPE_LIST")]
        public const int TypeList = 1;
        [Register("TYPE_OBJECT")]
        public const int TypeObject = 2;
        [Register("TYPE_BEAN_LIST")]
        public const int TypeBeanList = 3;
        [Register("TYPE_JSON")]
        public const int TypeJson = 4;

        /// <summary>
        /// Global reference to the Java class, resolved by name the first time class_ref is read
        /// and reused while it is non-zero.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/model/BaseVO", ref java_class_handle); }
        }

        /// <summary>
        /// Every wrapper compares ThresholdType with GetType(). An exact instance calls the Java
        /// method virtually. A managed subclass calls this class's Java implementation
        /// non-virtually, so a C# override that calls base does not loop back into itself through
        /// Java.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(BaseVO); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether the
        /// wrapper takes over the given reference.
        /// </summary>
        protected BaseVO(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public BaseVO() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means Java created the object first and the runtime is attaching
            // this managed peer, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created from its own Java type, so that Java calls on it reach
            // the subclass overrides.
            if (GetType() != typeof(BaseVO))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // The constructor ID is resolved once. StartCreateInstance returns a local reference
            // that SetHandle takes over.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        private static Delegate cb_analyseBody_Lorg_json_JSONArray_;
        private static IntPtr id_analyseBody_Lorg_json_JSONArray_;

        /// <summary>
        /// Named in the Register attribute on AnalyseBody(JSONArray); the delegate is built once
        /// and kept in a static field for later bindings.
        /// </summary>
        private static Delegate GetAnalyseBody_Lorg_json_JSONArray_Handler()
        {
            if (cb_analyseBody_Lorg_json_JSONArray_ == null)
                cb_analyseBody_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_AnalyseBody_Lorg_json_JSONArray_));
            return cb_analyseBody_Lorg_json_JSONArray_;
        }

        /// <summary>
        /// Entry point from Java: the this-pointer and argument are wrapped without taking
        /// ownership, since the JVM owns them for the call, and the managed result goes back as a
        /// new local reference.
        /// </summary>
        private static IntPtr n_AnalyseBody_Lorg_json_JSONArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BaseVO self = GetObject<BaseVO>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONArray p0 = GetObject<JSONArray>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.AnalyseBody(p0));
        }

        [Register("analyseBody", "(Lorg/json/JSONArray;)Ljava/lang/Object;", "GetAnalyseBody_Lorg_json_JSONArray_Handler")]
        public virtual Java.Lang.Object AnalyseBody(JSONArray p0)
        {
            // Only the virtual path uses this cached ID; the non-virtual path resolves the ID
            // against ThresholdClass on each call.
            if (id_analyseBody_Lorg_json_JSONArray_ == IntPtr.Zero)
                id_analyseBody_Lorg_json_JSONArray_ = JNIEnv.GetMethodID(class_ref, "analyseBody", "(Lorg/json/JSONArray;)Ljava/lang/Object;");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_analyseBody_Lorg_json_JSONArray_, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "analyseBody", "(Lorg/json/JSONArray;)Ljava/lang/Object;"), args);
            // TransferLocalRef lets the returned wrapper take over and release the local reference
            // produced by the call.
            return GetObject<Java.Lang.Object>(result, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate cb_analyseBody_Lorg_json_JSONObject_;
        private static IntPtr id_analyseBody_Lorg_json_JSONObject_;

        private static Delegate GetAnalyseBody_Lorg_json_JSONObject_Handler()
        {
            if (cb_analyseBody_Lorg_json_JSONObject_ == null)
                cb_analyseBody_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_AnalyseBody_Lorg_json_JSONObject_));
            return cb_analyseBody_Lorg_json_JSONObject_;
        }

        private static IntPtr n_AnalyseBody_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BaseVO self = GetObject<BaseVO>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject p0 = GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.AnalyseBody(p0));
        }

        /// <summary>
        /// Same pattern as the JSONArray overload; both share the Java name analyseBody and are
        /// told apart only by their JNI signatures.
        /// </summary>
        [Register("analyseBody", "(Lorg/json/JSONObject;)Ljava/lang/Object;", "GetAnalyseBody_Lorg_json_JSONObject_Handler")]
        public virtual Java.Lang.Object AnalyseBody(JSONObject p0)
        {
            if (id_analyseBody_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_analyseBody_Lorg_json_JSONObject_ = JNIEnv.GetMethodID(class_ref, "analyseBody", "(Lorg/json/JSONObject;)Ljava/lang/Object;");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_analyseBody_Lorg_json_JSONObject_, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "analyseBody", "(Lorg/json/JSONObject;)Ljava/lang/Object;"), args);
            return GetObject<Java.Lang.Object>(result, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate cb_analyseHead_Lorg_json_JSONObject_;
        private static IntPtr id_analyseHead_Lorg_json_JSONObject_;

        private static Delegate GetAnalyseHead_Lorg_json_JSONObject_Handler()
        {
            if (cb_analyseHead_Lorg_json_JSONObject_ == null)
                cb_analyseHead_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_AnalyseHead_Lorg_json_JSONObject_));
            return cb_analyseHead_Lorg_json_JSONObject_;
        }

        private static IntPtr n_AnalyseHead_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BaseVO self = GetObject<BaseVO>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject p0 = GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(self.AnalyseHead(p0));
        }

        /// <summary>
        /// The Java Map comes back wrapped by JavaDictionary, which takes over the local reference.
        /// n_AnalyseHead converts a managed dictionary the other way for Java callers.
        /// </summary>
        [Register("analyseHead", "(Lorg/json/JSONObject;)Ljava/util/Map;", "GetAnalyseHead_Lorg_json_JSONObject_Handler")]
        public virtual IDictionary<string, Java.Lang.Object> AnalyseHead(JSONObject p0)
        {
            if (id_analyseHead_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_analyseHead_Lorg_json_JSONObject_ = JNIEnv.GetMethodID(class_ref, "analyseHead", "(Lorg/json/JSONObject;)Ljava/util/Map;");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_analyseHead_Lorg_json_JSONObject_, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "analyseHead", "(Lorg/json/JSONObject;)Ljava/util/Map;"), args);
            return JavaDictionary<string, Java.Lang.Object>.FromJniHandle(result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
