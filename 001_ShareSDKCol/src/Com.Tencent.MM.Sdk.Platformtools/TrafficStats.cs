/*
 * Exposes a Java class's static methods and three string constants to C# through JNI. Each wrapper
 * gets the Java class from class_ref, looks up its static method ID on the first call and caches
 * it in a static field of its own, then packs any long argument into a JValue array and invokes
 * the Java method. The result comes back unchanged. The class handle and the method IDs are the
 * only managed state, and the wrappers impose no call order; any ordering between Update, Reset
 * and the getters is up to the Java side.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']"
    [global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/TrafficStats", DoNotGenerateAcw=true)]
    public sealed class TrafficStats : global::Java.Lang.Object {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/field[@name='DEV_FILE']"
        [Register ("DEV_FILE")]
        public const string DevFile = "/proc/self/net/dev";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/field[@name='GPRSLINE']"
        [Register ("GPRSLINE")]
        public const string Gprsline = "rmnet0";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/field[@name='WIFILINE']"
        [Register ("WIFILINE")]
        public const string Wifiline = "tiwlan0";

        /// <summary>
        /// Starts as zero. FindClass receives it by ref so the resolved class handle is stored here
        /// and reused on later reads of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every static wrapper below passes this handle to JNI, so whichever wrapper runs first
        /// triggers the class lookup.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/TrafficStats", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
        /// managed type this wrapper stands for when it makes JNI calls on an instance.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TrafficStats); }
        }

        /// <summary>
        /// This constructor is internal, so instances only come from wrapping an existing Java
        /// reference. The transfer argument states how this wrapper takes ownership of that JNI
        /// handle.
        /// </summary>
        internal TrafficStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Stays zero until the first GetMobileRx call, then holds the JNI method ID so the lookup
        /// by name and signature runs only once.
        /// </summary>
        static IntPtr id_getMobileRx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='getMobileRx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getMobileRx", "(J)J", "")]
        public static long GetMobileRx (long p0)
        {
            // "(J)J" means one Java long in and one long out; it must match the Java method
            // exactly or the lookup fails.
            if (id_getMobileRx_J == IntPtr.Zero)
                id_getMobileRx_J = JNIEnv.GetStaticMethodID (class_ref, "getMobileRx", "(J)J");
            // JNI takes arguments as an array in signature order, so p0 fills the single JValue
            // slot.
            JValue[] __args = new JValue [] { new JValue (p0) };
            // The Java return value is passed back as is; if the Java method returns 2048, so does
            // this call.
            return JNIEnv.CallStaticLongMethod (class_ref, id_getMobileRx_J, __args);
        }

        /// <summary>
        /// This has its own cached ID, so getMobileTx is resolved independently of getMobileRx.
        /// </summary>
        static IntPtr id_getMobileTx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='getMobileTx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getMobileTx", "(J)J", "")]
        public static long GetMobileTx (long p0)
        {
            if (id_getMobileTx_J == IntPtr.Zero)
                id_getMobileTx_J = JNIEnv.GetStaticMethodID (class_ref, "getMobileTx", "(J)J");
            JValue[] __args = new JValue [] { new JValue (p0) };
            // Returns whatever long the Java getMobileTx produces for p0; no conversion or range
            // check happens here.
            return JNIEnv.CallStaticLongMethod (class_ref, id_getMobileTx_J, __args);
        }

        /// <summary>
        /// Filled on the first GetWifiRx call and reused afterwards.
        /// </summary>
        static IntPtr id_getWifiRx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='getWifiRx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getWifiRx", "(J)J", "")]
        public static long GetWifiRx (long p0)
        {
            if (id_getWifiRx_J == IntPtr.Zero)
                id_getWifiRx_J = JNIEnv.GetStaticMethodID (class_ref, "getWifiRx", "(J)J");
            // The same single-slot argument packing as the other one-argument getters.
            JValue[] __args = new JValue [] { new JValue (p0) };
            return JNIEnv.CallStaticLongMethod (class_ref, id_getWifiRx_J, __args);
        }

        /// <summary>
        /// This is the cached method ID for getWifiTx, following the same lazy-lookup rule as the
        /// IDs above.
        /// </summary>
        static IntPtr id_getWifiTx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='getWifiTx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getWifiTx", "(J)J", "")]
        public static long GetWifiTx (long p0)
        {
            if (id_getWifiTx_J == IntPtr.Zero)
                id_getWifiTx_J = JNIEnv.GetStaticMethodID (class_ref, "getWifiTx", "(J)J");
            JValue[] __args = new JValue [] { new JValue (p0) };
            return JNIEnv.CallStaticLongMethod (class_ref, id_getWifiTx_J, __args);
        }

        /// <summary>
        /// The "()V" signature means no arguments and no return value, so Reset builds no JValue
        /// array and uses the void call.
        /// </summary>
        static IntPtr id_reset;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='reset' and count(parameter)=0]"
        [Register ("reset", "()V", "")]
        public static void Reset ()
        {
            if (id_reset == IntPtr.Zero)
                id_reset = JNIEnv.GetStaticMethodID (class_ref, "reset", "()V");
            // Any effect of the reset happens in Java state; nothing on the managed side is
            // cleared.
            JNIEnv.CallStaticVoidMethod (class_ref, id_reset);
        }

        /// <summary>
        /// The cached ID for update, which like reset takes no arguments and returns nothing.
        /// </summary>
        static IntPtr id_update;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='update' and count(parameter)=0]"
        [Register ("update", "()V", "")]
        public static void Update ()
        {
            if (id_update == IntPtr.Zero)
                id_update = JNIEnv.GetStaticMethodID (class_ref, "update", "()V");
            // Update returns nothing to C#, so callers see its effect only through later calls
            // into the Java class.
            JNIEnv.CallStaticVoidMethod (class_ref, id_update);
        }

        /// <summary>
        /// Unlike Update, this method takes a long and returns a long, so it uses the "(J)J" lookup
        /// and the long call.
        /// </summary>
        static IntPtr id_updateMobileRx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='updateMobileRx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("updateMobileRx", "(J)J", "")]
        public static long UpdateMobileRx (long p0)
        {
            if (id_updateMobileRx_J == IntPtr.Zero)
                id_updateMobileRx_J = JNIEnv.GetStaticMethodID (class_ref, "updateMobileRx", "(J)J");
            JValue[] __args = new JValue [] { new JValue (p0) };
            // Returns the Java method's long result for p0 unchanged.
            return JNIEnv.CallStaticLongMethod (class_ref, id_updateMobileRx_J, __args);
        }

        /// <summary>
        /// This is a separate cached ID for updateMobileTx, resolved on its first call.
        /// </summary>
        static IntPtr id_updateMobileTx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='updateMobileTx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("updateMobileTx", "(J)J", "")]
        public static long UpdateMobileTx (long p0)
        {
            if (id_updateMobileTx_J == IntPtr.Zero)
                id_updateMobileTx_J = JNIEnv.GetStaticMethodID (class_ref, "updateMobileTx", "(J)J");
            JValue[] __args = new JValue [] { new JValue (p0) };
            return JNIEnv.CallStaticLongMethod (class_ref, id_updateMobileTx_J, __args);
        }

        /// <summary>
        /// This is the cached ID for updateWifiRx, with the same zero-means-unresolved rule as
        /// every other ID field here.
        /// </summary>
        static IntPtr id_updateWifiRx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='updateWifiRx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("updateWifiRx", "(J)J", "")]
        public static long UpdateWifiRx (long p0)
        {
            if (id_updateWifiRx_J == IntPtr.Zero)
                id_updateWifiRx_J = JNIEnv.GetStaticMethodID (class_ref, "updateWifiRx", "(J)J");
            JValue[] __args = new JValue [] { new JValue (p0) };
            return JNIEnv.CallStaticLongMethod (class_ref, id_updateWifiRx_J, __args);
        }

        /// <summary>
        /// This is the cached ID for updateWifiTx, the last of the one-long-argument wrappers.
        /// </summary>
        static IntPtr id_updateWifiTx_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='TrafficStats']/method[@name='updateWifiTx' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("updateWifiTx", "(J)J", "")]
        public static long UpdateWifiTx (long p0)
        {
            if (id_updateWifiTx_J == IntPtr.Zero)
                id_updateWifiTx_J = JNIEnv.GetStaticMethodID (class_ref, "updateWifiTx", "(J)J");
            JValue[] __args = new JValue [] { new JValue (p0) };
            // Returns the Java result directly; any exception thrown on the Java side surfaces
            // through this JNI call.
            return JNIEnv.CallStaticLongMethod (class_ref, id_updateWifiTx_J, __args);
        }
    }
}
