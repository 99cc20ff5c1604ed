// Stand-in for Mono.Android's java.lang types that the bindings and the app use.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public interface ICharSequence : IJavaObject, System.Collections.Generic.IEnumerable<char>
	{
		char CharAt (int index);
		int Length ();

		/// <summary>The characters start to end (exclusive) as a new sequence.</summary>
		ICharSequence SubSequenceFormatted (int start, int end) { return new String (ToString ().Substring (start, end - start)); }

		System.Collections.Generic.IEnumerator<char> System.Collections.Generic.IEnumerable<char>.GetEnumerator ()
		{
			for (int i = 0; i < Length (); i++)
				yield return CharAt (i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return ((System.Collections.Generic.IEnumerable<char>) this).GetEnumerator (); }
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Comparable", "", "")]
	public interface IComparable : IJavaObject
	{
		int CompareTo (Java.Lang.Object o);
	}

	[Register ("java/lang/Cloneable", "", "")]
	public interface ICloneable : IJavaObject { }

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value ?? ""; }
		public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { value = JNIEnv.GetString (handle, JniHandleOwnership.DoNotTransfer) ?? ""; }
		public char CharAt (int index) { return value [index]; }
		public int Length () { return value.Length; }
		public override string ToString () { return value; }
		public override bool Equals (object obj) { return obj != null && obj.ToString () == value; }
		public override int GetHashCode () { return value.GetHashCode (); }
	}

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract class Number : Object
	{
		protected Number () { }
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract long LongValue ();
		public virtual int IntValue () { return (int) LongValue (); }
		public virtual double DoubleValue () { return LongValue (); }
		public virtual float FloatValue () { return LongValue (); }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Number
	{
		readonly int value;
		public const int MaxValue = int.MaxValue;
		public const int MinValue = int.MinValue;
		public Integer (int value) { this.value = value; }
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override long LongValue () { return value; }
		public override int IntValue () { return value; }
		public static string ToHexString (int i) { return i.ToString ("x"); }
		public static int ParseInt (string s) { return int.Parse (s); }
		public static Integer ValueOf (int i) { return new Integer (i); }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { var o = obj as Integer; return o != null && o.value == value; }
		public override int GetHashCode () { return value; }
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Number
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override long LongValue () { return value; }
		public static Long ValueOf (long l) { return new Long (l); }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { var o = obj as Long; return o != null && o.value == value; }
		public override int GetHashCode () { return value.GetHashCode (); }
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool BooleanValue () { return value; }
		public override string ToString () { return value ? "true" : "false"; }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Name () { return ToString (); }
		public int Ordinal () { return 0; }
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		Type type;
		public static Class FromType (Type type) { return new Class (JNIEnv.FindClass (type), JniHandleOwnership.DoNotTransfer) { type = type }; }
		/// <summary>The public method of the class's C# peer named name (Java's camelCase matches its PascalCase) taking as many arguments.</summary>
		public Java.Lang.Reflect.Method GetMethod (string name, params Class [] parameterTypes)
		{
			foreach (var m in type == null ? new System.Reflection.MethodInfo [0] : type.GetMethods ())
				if (string.Equals (m.Name, name, StringComparison.OrdinalIgnoreCase) && m.GetParameters ().Length == parameterTypes.Length)
					return new Java.Lang.Reflect.Method (m);
			throw new NoSuchMethodException ((type == null ? "" : type.FullName + ".") + name);
		}
		public string Name { get { return JNIEnv.GetClassNameFromInstance (Handle) ?? "java.lang.Class"; } }
		public string SimpleName { get { var n = Name; return n.Substring (n.LastIndexOfAny (new [] { '/', '.' }) + 1); } }
		public static Class ForName (string name) { return new Class (JNIEnv.FindClass (name.Replace ('.', '/')), JniHandleOwnership.DoNotTransfer); }
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		IntPtr handle;
		public Throwable () { handle = JniHandles.Add (this); }
		public Throwable (string message) : base (message) { handle = JniHandles.Add (this); }
		public Throwable (string message, Throwable cause) : base (message, cause) { handle = JniHandles.Add (this); }
		public Throwable (IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; JniHandles.Set (handle, this); }
		public IntPtr Handle { get { return handle; } }
		protected virtual IntPtr ThresholdClass { get { return JNIEnv.FindClass ("java/lang/Throwable"); } }
		protected virtual Type ThresholdType { get { return typeof (Throwable); } }
		public virtual string LocalizedMessage { get { return Message; } }
		public virtual void PrintStackTrace () { Console.Error.WriteLine (ToString ()); }
		public static Throwable FromException (System.Exception e) { return e as Throwable ?? new Throwable (e.Message); }
		public void Dispose () { }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/SecurityException", DoNotGenerateAcw = true)]
	public class SecurityException : RuntimeException
	{
		public SecurityException (string message) : base (message) { }
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object, IRunnable
	{
		readonly Action action;
		System.Threading.Thread thread;
		public Thread () { }
		public Thread (Action action) { this.action = action; }
		public Thread (IRunnable runnable) { action = runnable.Run; }
		public virtual void Run () { if (action != null) action (); }
		public void Start () { (thread = new System.Threading.Thread (Run) { IsBackground = true }).Start (); }
		/// <summary>Wakes the thread from Sleep with an InterruptedException.</summary>
		public void Interrupt () { if (thread != null) thread.Interrupt (); }
		public static void Sleep (long millis)
		{
			try {
				System.Threading.Thread.Sleep ((int) millis);
			} catch (System.Threading.ThreadInterruptedException) {
				throw new InterruptedException ();
			}
		}
	}

	[Register ("java/lang/System", DoNotGenerateAcw = true)]
	public static class JavaSystem
	{
		public static long CurrentTimeMillis () { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (); }
		public static void Exit (int status) { Environment.Exit (status); }
		public static void Gc () { GC.Collect (); }
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed class Field : Java.Lang.Object
	{
		public Field (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.IO
{
	[Register ("java/io/Serializable", "", "")]
	public interface ISerializable : IJavaObject { }

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File (string path) { Path = path; }
		public File (File dir, string name) { Path = System.IO.Path.Combine (dir.Path, name); }
		public File (string dir, string name) { Path = System.IO.Path.Combine (dir, name); }
		public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Path { get; private set; }
		public string AbsolutePath { get { return System.IO.Path.GetFullPath (Path); } }
		public string Name { get { return System.IO.Path.GetFileName (Path); } }
		public bool Exists () { return System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path); }
		public bool IsDirectory { get { return System.IO.Directory.Exists (Path); } }
		public bool Mkdirs () { System.IO.Directory.CreateDirectory (Path); return true; }
		public bool CreateNewFile () { if (Exists ()) return false; System.IO.File.WriteAllBytes (Path, new byte [0]); return true; }
		public bool Delete () { if (System.IO.File.Exists (Path)) { System.IO.File.Delete (Path); return true; } return false; }
		public long Length () { return System.IO.File.Exists (Path) ? new System.IO.FileInfo (Path).Length : 0; }
		public bool IsFile { get { return System.IO.File.Exists (Path); } }
		public File [] ListFiles () { return IsDirectory ? Array.ConvertAll (System.IO.Directory.GetFileSystemEntries (Path), p => new File (p)) : null; }
		public override string ToString () { return Path; }
	}
}

namespace Java.Util
{
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		readonly System.Globalization.CultureInfo culture;
		public Locale (string language) { culture = new System.Globalization.CultureInfo (language); }
		public Locale (string language, string country) { culture = new System.Globalization.CultureInfo (language + "-" + country); }
		public Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { culture = System.Globalization.CultureInfo.CurrentCulture; }
		public static Locale Default { get { return new Locale (System.Globalization.CultureInfo.CurrentCulture.Name == "" ? "en" : System.Globalization.CultureInfo.CurrentCulture.Name); } }
		public static Locale China { get { return new Locale ("zh", "CN"); } }
		public static Locale Chinese { get { return new Locale ("zh"); } }
		public static Locale English { get { return new Locale ("en"); } }
		public string Language { get { return culture.TwoLetterISOLanguageName; } }
		public string Country { get { var n = culture.Name; int i = n.IndexOf ('-'); return i < 0 ? "" : n.Substring (i + 1); } }
		public override string ToString () { return culture.Name.Replace ('-', '_'); }
	}

	[Register ("java/util/Properties", DoNotGenerateAcw = true)]
	public class Properties : Java.Lang.Object
	{
		readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string> ();
		public Properties () { }
		public Properties (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual Java.Lang.Object SetProperty (string name, string value) { string old; values.TryGetValue (name, out old); values [name] = value; return old; }
		public virtual string GetProperty (string name) { string v; return values.TryGetValue (name, out v) ? v : null; }
	}
}
