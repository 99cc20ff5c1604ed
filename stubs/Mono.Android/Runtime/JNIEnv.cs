// Stand-in for Mono.Android's Java interop (Android.Runtime.JNIEnv and its companions).
// No Java VM runs on these machines and the Java SDKs behind the bindings cannot be had:
// JNIEnv hands out handles, keeps strings, arrays and managed peers under them, returns
// default values for Java calls, and writes one line to stderr for each Java method that
// a binding calls (class, name, signature, and the arguments: an SDK object shown with its
// constructor's arguments and the fields set on it, which it keeps), so a run shows what
// reached the SDK; JNIEnv.JavaLog keeps those lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public struct JValue
	{
		public static JValue Zero = new JValue ();
		// The bits of the value (integers and handles as they are, floating point by their IEEE bits),
		// so that generated bindings can also pass arguments as JValue* from stackalloc.
		internal long Value;
		public JValue (bool value) { Value = value ? 1 : 0; }
		public JValue (sbyte value) { Value = value; }
		public JValue (char value) { Value = value; }
		public JValue (short value) { Value = value; }
		public JValue (int value) { Value = value; }
		public JValue (long value) { Value = value; }
		public JValue (float value) { Value = BitConverter.DoubleToInt64Bits (value); }
		public JValue (double value) { Value = BitConverter.DoubleToInt64Bits (value); }
		public JValue (IntPtr value) { Value = value.ToInt64 (); }
		public JValue (IJavaObject value) { Value = value == null ? 0 : value.Handle.ToInt64 (); }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; private set; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Enum | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
		public bool Conditional;
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}

	/// <summary>The handle table of the stand-in: what each handle stands for.</summary>
	static class JniHandles
	{
		internal sealed class JClass { public string Name; }
		internal sealed class JMember { public string Class, Name, Signature; public bool Static; }
		internal sealed class JInstance { public string Class; }

		static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static long next = 0x1000;

		internal static IntPtr Add (object value)
		{
			lock (table) {
				var h = new IntPtr (next++);
				table [h] = value;
				return h;
			}
		}

		internal static void Set (IntPtr handle, object value)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (table)
				table [handle] = value;
		}

		internal static object Get (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (table) {
				object v;
				return table.TryGetValue (handle, out v) ? v : null;
			}
		}

		internal static void Remove (IntPtr handle)
		{
			lock (table)
				table.Remove (handle);
		}

		internal static IntPtr Class (string name)
		{
			lock (table) {
				IntPtr h;
				if (!classes.TryGetValue (name, out h))
					classes [name] = h = Add (new JClass { Name = name });
				return h;
			}
		}

		internal static string ClassName (IntPtr handle)
		{
			var v = Get (handle);
			if (v is JClass)
				return ((JClass) v).Name;
			return JNIEnv.GetClassNameFromInstance (handle);
		}

		internal static void Log (IntPtr member, string kind, string detail = "")
		{
			var m = Get (member) as JMember;
			Write (m == null ? string.Format ("[java] {0} <unknown method>", kind)
				: string.Format ("[java] {0} {1}.{2}{3}{4}", kind, m.Class.Replace ('/', '.'), m.Name, m.Signature, detail));
		}

		internal static void Write (string line)
		{
			Console.Error.WriteLine (line);
			lock (JNIEnv.JavaLog)
				JNIEnv.JavaLog.Add (line);
		}

		// What an SDK object holds on the Java side: its constructor's arguments and the fields set on it.
		static readonly Dictionary<IntPtr, object []> args = new Dictionary<IntPtr, object []> ();
		static readonly Dictionary<IntPtr, Dictionary<string, object>> fields = new Dictionary<IntPtr, Dictionary<string, object>> ();

		internal static Dictionary<string, object> Fields (IntPtr handle)
		{
			lock (table) {
				Dictionary<string, object> f;
				if (!fields.TryGetValue (handle, out f))
					fields [handle] = f = new Dictionary<string, object> ();
				return f;
			}
		}

		internal static string Member (IntPtr member) { var m = Get (member) as JMember; return m == null ? "?" : m.Name; }

		/// <summary>The arguments of a call by the member's signature: primitives as values, strings and
		/// arrays as they are, objects as their handles (shown as they stand when logged).</summary>
		internal static object [] Arguments (IntPtr member, JValue [] values)
		{
			var m = Get (member) as JMember;
			var sig = m == null || m.Signature == null ? "()" : m.Signature;
			var types = Regex.Matches (sig.Substring (1, sig.IndexOf (')') - 1), @"\[*(L[^;]*;|.)").Select (x => x.Value).ToList ();
			var r = new object [Math.Min (types.Count, values == null ? 0 : values.Length)];
			for (int i = 0; i < r.Length; i++) {
				long v = values [i].Value;
				switch (types [i]) {
				case "Z": r [i] = v != 0; break;
				case "F": case "D": r [i] = BitConverter.Int64BitsToDouble (v); break;
				case "B": case "C": case "S": case "I": case "J": r [i] = v; break;
				default:
					var o = Get (new IntPtr (v));
					r [i] = o is string || o is Array || o == null ? o : (object) new IntPtr (v);
					break;
				}
			}
			return r;
		}

		internal static void Construct (IntPtr handle, IntPtr member, JValue [] values)
		{
			lock (table)
				args [handle] = Arguments (member, values);
		}

		/// <summary>A value as a line of the log shows it; an SDK object as Class{arguments, field=value}.</summary>
		internal static string Show (object v, int depth = 0)
		{
			if (v == null)
				return "null";
			if (v is string)
				return "\"" + v + "\"";
			if (v is byte [])
				return "byte[" + ((byte []) v).Length + "]";
			if (v is Array)
				return "[" + string.Join (", ", ((Array) v).Cast<object> ().Select (x => Show (x, depth + 1))) + "]";
			if (!(v is IntPtr))
				return Convert.ToString (v, System.Globalization.CultureInfo.InvariantCulture);
			var h = (IntPtr) v;
			if (h == IntPtr.Zero)
				return "null";
			var o = Get (h);
			if (o is string || o is Array)
				return Show (o, depth);
			var bundle = o as Android.OS.Bundle;
			if (bundle != null)
				return "Bundle{" + string.Join (", ", bundle.KeySet ().Select (k => k + "=" + Show (bundle.Get (k), depth + 1))) + "}";
			var reg = o == null ? null : o.GetType ().GetCustomAttribute<RegisterAttribute> (false);
			var name = reg != null ? reg.Name : o is Java.Lang.Object ? o.GetType ().Name : JNIEnv.GetClassNameFromInstance (h) ?? "?";
			name = name.Substring (name.LastIndexOf ('/') + 1);
			object [] a;
			Dictionary<string, object> f;
			lock (table) {
				args.TryGetValue (h, out a);
				fields.TryGetValue (h, out f);
			}
			if ((a == null || a.Length == 0) && (f == null || f.Count == 0))
				return name;
			if (depth > 3)
				return name + "{...}";
			var parts = (a ?? new object [0]).Select (x => Show (x, depth + 1))
				.Concat ((f ?? new Dictionary<string, object> ()).Select (x => x.Key + "=" + Show (x.Value, depth + 1)));
			return name + "{" + string.Join (", ", parts) + "}";
		}
	}

	public static class JNIEnv
	{
		public static IntPtr Handle { get { return new IntPtr (1); } }

		public static IntPtr FindClass (string classname)
		{
			return JniHandles.Class (classname);
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr FindClass (Type type)
		{
			return FindClass (TypeManager.GetJniName (type));
		}

		static IntPtr Member (IntPtr kls, string name, string sig, bool isStatic)
		{
			return JniHandles.Add (new JniHandles.JMember { Class = JniHandles.ClassName (kls) ?? "?", Name = name, Signature = sig, Static = isStatic });
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return Member (kls, name, signature, false); }
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) { return Member (kls, name, signature, true); }
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) { return Member (kls, name, signature, false); }
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) { return Member (kls, name, signature, true); }

		public static string GetJniName (Type type) { return TypeManager.GetJniName (type); }

		/// <summary>The lines written for the Java calls, in order.</summary>
		public static readonly List<string> JavaLog = new List<string> ();

		// Creating Java instances: the SDK class is absent, so the instance is a fresh handle.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters)
		{
			return StartCreateInstance (TypeManager.GetJniName (type), jniCtorSignature, constructorParameters);
		}

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue [] constructorParameters)
		{
			return StartCreateInstance (FindClass (jniClassName), GetMethodID (FindClass (jniClassName), "<init>", jniCtorSignature), constructorParameters);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			var h = JniHandles.Add (new JniHandles.JInstance { Class = JniHandles.ClassName (jclass) });
			JniHandles.Construct (h, constructorId, constructorParameters);
			JniHandles.Log (constructorId, "new", Detail (constructorId, constructorParameters));
			return h;
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) { }

		static string Detail (IntPtr method, JValue [] parms)
		{
			var a = JniHandles.Arguments (method, parms);
			return a.Length == 0 ? "" : " (" + string.Join (", ", a.Select (x => JniHandles.Show (x))) + ")";
		}

		// Java method calls: logged with their arguments, answered with the default value (or as JavaSide answers them).
		static T Call<T> (IntPtr method, string kind, JValue [] parms = null, IntPtr jobject = default (IntPtr))
		{
			JniHandles.Log (method, kind, Detail (method, parms));
			var answer = JavaSide.Answer (jobject, method, parms);
			return answer is T ? (T) answer : default (T);
		}

		// An SDK object that a Java call returns is a fresh instance handle of its class, so that the
		// binding's peer (or Invoker) of it can be made and its own calls reach the log; strings and
		// arrays come back as null.
		static IntPtr CallObject (IntPtr method, string kind, JValue [] parms = null, IntPtr jobject = default (IntPtr))
		{
			JniHandles.Log (method, kind, Detail (method, parms));
			var answer = JavaSide.Answer (jobject, method, parms);
			if (answer is string)
				return NewString ((string) answer);
			var m = JniHandles.Get (method) as JniHandles.JMember;
			if (m == null || m.Signature == null)
				return IntPtr.Zero;
			string type = m.Signature.Substring (m.Signature.IndexOf (')') + 1);
			if (!type.StartsWith ("L") || type == "Ljava/lang/String;" || type == "Ljava/lang/CharSequence;")
				return IntPtr.Zero;
			return JniHandles.Add (new JniHandles.JInstance { Class = type.Substring (1, type.Length - 2) });
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { Call<object> (jmethod, "call", parms, jobject); }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return CallObject (jmethod, "call", parms, jobject); }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call<bool> (jmethod, "call", parms, jobject); }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call<int> (jmethod, "call", parms, jobject); }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call<long> (jmethod, "call", parms); }
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call<float> (jmethod, "call", parms); }
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { return Call<double> (jmethod, "call", parms, jobject); }

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { Call<object> (jmethod, "call", parms); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return CallObject (jmethod, "call", parms); }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<bool> (jmethod, "call", parms); }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<int> (jmethod, "call", parms); }
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<long> (jmethod, "call", parms); }
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<float> (jmethod, "call", parms); }
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<double> (jmethod, "call", parms); }

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { Call<object> (jmethod, "call static", parms); }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return CallObject (jmethod, "call static", parms); }
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<bool> (jmethod, "call static", parms); }
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<int> (jmethod, "call static", parms); }
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<long> (jmethod, "call static", parms); }
		public static float CallStaticFloatMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<float> (jmethod, "call static", parms); }
		public static double CallStaticDoubleMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { return Call<double> (jmethod, "call static", parms); }

		// The same calls with the arguments as a JValue* (stackalloc in generated bindings), as many as the signature names.
		static unsafe JValue [] Values (IntPtr method, JValue* parms)
		{
			var a = new JValue [parms == null ? 0 : JniHandles.Arguments (method, new JValue [64]).Length];
			for (int i = 0; i < a.Length; i++)
				a [i] = parms [i];
			return a;
		}
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call<object> (jmethod, "call", Values (jmethod, parms), jobject); }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return Call<bool> (jmethod, "call", Values (jmethod, parms), jobject); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call<object> (jmethod, "call", Values (jmethod, parms)); }
		public static unsafe void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { Call<object> (jmethod, "call static", Values (jmethod, parms)); }

		// Fields: an SDK object keeps what is set on it and reads it back; others read as default.
		static T Get<T> (IntPtr jobject, IntPtr jfieldID)
		{
			JniHandles.Log (jfieldID, "get");
			object v;
			return JniHandles.Fields (jobject).TryGetValue (JniHandles.Member (jfieldID), out v) && v is T ? (T) v : default (T);
		}
		static void Set (IntPtr jobject, IntPtr jfieldID, object val)
		{
			var o = val is IntPtr ? JniHandles.Get ((IntPtr) val) : null;
			JniHandles.Fields (jobject) [JniHandles.Member (jfieldID)] = o is string || o is System.Array ? o : val;
			JniHandles.Log (jfieldID, "set", " = " + JniHandles.Show (val));
		}
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID)
		{
			object v;
			if (!JniHandles.Fields (jobject).TryGetValue (JniHandles.Member (jfieldID), out v))
				return CallObject (jfieldID, "get");
			JniHandles.Log (jfieldID, "get");
			return v is IntPtr ? (IntPtr) v : JniHandles.Add (v);
		}
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) { return Get<int> (jobject, jfieldID); }
		public static long GetLongField (IntPtr jobject, IntPtr jfieldID) { return Get<long> (jobject, jfieldID); }
		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) { return Get<bool> (jobject, jfieldID); }
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return CallObject (jfieldID, "get static"); }
		public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) { return Call<int> (jfieldID, "get static"); }
		public static long GetStaticLongField (IntPtr jclass, IntPtr jfieldID) { return Call<long> (jfieldID, "get static"); }
		public static bool GetStaticBooleanField (IntPtr jclass, IntPtr jfieldID) { return Call<bool> (jfieldID, "get static"); }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { Set (jobject, jfieldID, val); }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) { Set (jobject, jfieldID, val); }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) { Set (jobject, jfieldID, val); }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) { Set (jobject, jfieldID, val); }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) { Call<object> (jfieldID, "set static"); }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) { Call<object> (jfieldID, "set static"); }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, long val) { Call<object> (jfieldID, "set static"); }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, bool val) { Call<object> (jfieldID, "set static"); }

		// References: handles live in the table; a deleted local ref of a string or array is let go.
		public static IntPtr NewGlobalRef (IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject)
		{
			var v = JniHandles.Get (jobject);
			if (v is string || v is Array)
				JniHandles.Remove (jobject);
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return FindClass (GetClassNameFromInstance (jobject) ?? "java/lang/Object");
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			var v = JniHandles.Get (jobject);
			if (v is JniHandles.JInstance)
				return ((JniHandles.JInstance) v).Class;
			if (v is string)
				return "java/lang/String";
			if (v is Java.Lang.Object)
				return TypeManager.GetJniName (v.GetType ());
			return null;
		}

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			return jobject != IntPtr.Zero;
		}

		// Strings and arrays are kept under their handles, so they come back as they went in.
		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : JniHandles.Add (text);
		}

		public static IntPtr NewString (Java.Lang.ICharSequence text)
		{
			return text == null ? IntPtr.Zero : NewString (text.ToString ());
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var v = JniHandles.Get (value);
			if (transfer != JniHandleOwnership.DoNotTransfer && v is string)
				JniHandles.Remove (value);
			return v == null ? null : v.ToString ();
		}

		public static IntPtr NewArray<T> (T [] array)
		{
			return array == null ? IntPtr.Zero : JniHandles.Add (array.Clone ());
		}

		public static IntPtr NewArray (Array array, Type elementType)
		{
			return array == null ? IntPtr.Zero : JniHandles.Add (array.Clone ());
		}

		public static T [] GetArray<T> (IntPtr array_ptr)
		{
			var a = JniHandles.Get (array_ptr) as Array;
			if (a == null)
				return null;
			var r = new T [a.Length];
			for (int i = 0; i < a.Length; i++)
				r [i] = (T) a.GetValue (i);
			return r;
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var a = JniHandles.Get (array_ptr) as Array;
			if (a == null)
				return null;
			var r = Array.CreateInstance (element_type ?? a.GetType ().GetElementType (), a.Length);
			Array.Copy (a, r, a.Length);
			return r;
		}

		public static void CopyArray (IntPtr src, Array dest)
		{
			var a = JniHandles.Get (src) as Array;
			if (a != null && dest != null)
				Array.Copy (a, dest, Math.Min (a.Length, dest.Length));
		}

		public static void CopyArray (Array src, IntPtr dest)
		{
			var a = JniHandles.Get (dest) as Array;
			if (a != null && src != null)
				Array.Copy (src, a, Math.Min (a.Length, src.Length));
		}

		public static void CopyArray<T> (IntPtr src, T [] dest) { CopyArray (src, (Array) dest); }
		public static void CopyArray<T> (T [] src, IntPtr dest) { CopyArray ((Array) src, dest); }

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr ToJniHandle (IJavaObject value)
		{
			return ToLocalJniHandle (value);
		}
	}

	/// <summary>
	/// The Java side of the SDK calls whose answers the app waits on: Baidu location's client (started, stopped, its
	/// listener), whose requestLocation hands the listener, on the UI loop, the phone's position from the setting
	/// SELVADEX_LOCATION=lat,lng[,address] (a BDLocation that keeps them), or no location when the setting is absent
	/// (no fix); XG push's registerPush, which hands its callback, on the UI loop, this phone's push token.
	/// What an SDK object holds is kept with its fields.
	/// </summary>
	static class JavaSide
	{
		static readonly string pushToken = Guid.NewGuid ().ToString ("N");

		internal static object Answer (IntPtr jobject, IntPtr method, JValue [] parms)
		{
			var m = JniHandles.Get (method) as JniHandles.JMember;
			if (m != null && m.Class + "." + m.Name == "com/tencent/android/tpush/XGPushManager.registerPush" && parms.Length == 3) {
				var callback = new IntPtr (parms [2].Value);
				Android.OS.Looper.MainLooper.Enqueue (Android.OS.Message.FromAction (() => Deliver (callback, "onSuccess", JNIEnv.NewString (pushToken), 0)), Android.OS.Looper.Now);
				return null;
			}
			if (m == null || jobject == IntPtr.Zero)
				return null;
			var held = JniHandles.Fields (jobject);
			object v;
			switch (m.Class + "." + m.Name) {
			case "com/baidu/location/LocationClient.start": held ["started"] = true; return null;
			case "com/baidu/location/LocationClient.stop": held ["started"] = false; return null;
			case "com/baidu/location/LocationClient.isStarted": return held.TryGetValue ("started", out v) && (bool) v;
			case "com/baidu/location/LocationClient.registerLocationListener": held ["listener"] = new IntPtr (parms [0].Value); return null;
			case "com/baidu/location/LocationClient.requestLocation":
				if (!held.TryGetValue ("started", out v) || !(bool) v || !held.TryGetValue ("listener", out v))
					return 1; // the client is not started, or nobody listens
				var listener = (IntPtr) v;
				Android.OS.Looper.MainLooper.Enqueue (Android.OS.Message.FromAction (() => Deliver (listener, "onReceiveLocation", Position ())), Android.OS.Looper.Now);
				return 0;
			case "com/baidu/location/BDLocation.getLatitude":
			case "com/baidu/location/BDLocation.getLongitude":
			case "com/baidu/location/BDLocation.getAddrStr":
				return held.TryGetValue (m.Name, out v) ? v : null;
			}
			return null;
		}

		/// <summary>A BDLocation of the position the setting gives, or none.</summary>
		static IntPtr Position ()
		{
			var parts = (Environment.GetEnvironmentVariable ("SELVADEX_LOCATION") ?? "").Split (new [] { ',' }, 3);
			double lat, lng;
			if (parts.Length < 2 || !double.TryParse (parts [0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lat)
			    || !double.TryParse (parts [1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lng))
				return IntPtr.Zero;
			var h = JniHandles.Add (new JniHandles.JInstance { Class = "com/baidu/location/BDLocation" });
			var f = JniHandles.Fields (h);
			f ["getLatitude"] = lat;
			f ["getLongitude"] = lng;
			f ["getAddrStr"] = parts.Length > 2 ? parts [2] : null;
			return h;
		}

		/// <summary>Calls the listener's method that binds the Java callback name, with the Java object as its first parameter's type, then the rest.</summary>
		static void Deliver (IntPtr listener, string javaName, IntPtr arg, params object [] rest)
		{
			JniHandles.Write (string.Format ("[java] callback {0} ({1})", javaName, arg == IntPtr.Zero ? "null" : JniHandles.Show (arg)));
			var peer = JniHandles.Get (listener);
			var callback = peer == null ? null : peer.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
				.FirstOrDefault (x => x.GetCustomAttribute<RegisterAttribute> () != null && x.GetCustomAttribute<RegisterAttribute> ().Name == javaName);
			if (callback != null)
				callback.Invoke (peer, new object [] { Java.Lang.Object.GetObject (arg, JniHandleOwnership.DoNotTransfer, callback.GetParameters () [0].ParameterType) }.Concat (rest).ToArray ());
		}
	}

	/// <summary>Maps managed binding types to their Java names.</summary>
	public static class TypeManager
	{
		static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
		}

		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var m in mappings) {
				int colon = m.IndexOf (':');
				if (colon > 0 && m.Substring (0, colon) == javaType)
					return m.Substring (colon + 1);
			}
			return null;
		}

		public static string GetJniName (Type type)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var r = t.GetCustomAttribute<RegisterAttribute> (false);
				if (r != null)
					return r.Name;
			}
			return (type.Namespace + "/" + type.Name).ToLowerInvariant ().Replace ('.', '/');
		}
	}

	/// <summary>java.util.List seen from C#: the list is kept under its handle.</summary>
	public class JavaList : Java.Lang.Object, IList
	{
		readonly List<object> items = new List<object> ();

		public JavaList () { }
		public JavaList (IEnumerable items) { if (items != null) foreach (var i in items) this.items.Add (i); }
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as IList;
		}

		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			var j = items as JavaList ?? new JavaList (items);
			return j.Handle;
		}

		public object this [int index] { get { return items [index]; } set { items [index] = value; } }
		public bool IsFixedSize { get { return false; } }
		public bool IsReadOnly { get { return false; } }
		public int Count { get { return items.Count; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return items; } }
		public int Add (object value) { items.Add (value); return items.Count - 1; }
		public void Clear () { items.Clear (); }
		public bool Contains (object value) { return items.Contains (value); }
		public void CopyTo (Array array, int index) { ((ICollection) items).CopyTo (array, index); }
		public IEnumerator GetEnumerator () { return items.GetEnumerator (); }
		public int IndexOf (object value) { return items.IndexOf (value); }
		public void Insert (int index, object value) { items.Insert (index, value); }
		public void Remove (object value) { items.Remove (value); }
		public void RemoveAt (int index) { items.RemoveAt (index); }
	}

	/// <summary>java.util.List with typed items: the list is kept under its handle.</summary>
	public class JavaList<T> : JavaList
	{
		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return items == null ? IntPtr.Zero : JniHandles.Add (items);
		}

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as IList<T>;
		}
	}

	/// <summary>java.util.Map seen from C#: the dictionary is kept under its handle.</summary>
	public class JavaDictionary : Java.Lang.Object
	{
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as IDictionary;
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JniHandles.Add (dictionary);
		}
	}

	/// <summary>java.util.Map with typed keys and values: the dictionary is kept under its handle.</summary>
	public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V>
	{
		readonly Dictionary<K, V> items = new Dictionary<K, V> ();

		public V this [K key] { get { return items [key]; } set { items [key] = value; } }
		public ICollection<K> Keys { get { return items.Keys; } }
		public ICollection<V> Values { get { return items.Values; } }
		public int Count { get { return items.Count; } }
		public bool IsReadOnly { get { return false; } }
		public void Add (K key, V value) { items.Add (key, value); }
		public void Add (KeyValuePair<K, V> item) { items.Add (item.Key, item.Value); }
		public void Clear () { items.Clear (); }
		public bool Contains (KeyValuePair<K, V> item) { return ((ICollection<KeyValuePair<K, V>>) items).Contains (item); }
		public bool ContainsKey (K key) { return items.ContainsKey (key); }
		public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) { ((ICollection<KeyValuePair<K, V>>) items).CopyTo (array, arrayIndex); }
		public bool Remove (K key) { return items.Remove (key); }
		public bool Remove (KeyValuePair<K, V> item) { return ((ICollection<KeyValuePair<K, V>>) items).Remove (item); }
		public bool TryGetValue (K key, out V value) { return items.TryGetValue (key, out value); }
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () { return items.GetEnumerator (); }
		IEnumerator IEnumerable.GetEnumerator () { return items.GetEnumerator (); }

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JniHandles.Add (dictionary);
		}

		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as IDictionary<K, V>;
		}
	}

	/// <summary>A Java array seen as IList: the list is kept under its handle.</summary>
	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as IList<T>;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			return value == null ? IntPtr.Zero : JniHandles.Add (value);
		}
	}

	/// <summary>java.util.Set seen as ICollection: the collection is kept under its handle.</summary>
	public static class JavaSet<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as ICollection<T>;
		}

		public static IntPtr ToLocalJniHandle (ICollection<T> value)
		{
			return value == null ? IntPtr.Zero : JniHandles.Add (value);
		}
	}

	/// <summary>java.lang.CharSequence arguments: passed as the Java string of their text.</summary>
	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value)
		{
			return JNIEnv.NewString (value);
		}
	}

	public static class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (System.IO.Stream value)
		{
			return value == null ? IntPtr.Zero : JniHandles.Add (value);
		}
	}

	public static class InputStreamInvoker
	{
		public static System.IO.Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.Get (handle) as System.IO.Stream;
		}
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null)
				return null;
			var r = instance as TResult;
			if (r != null)
				return r;
			return Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
		}
	}
}
