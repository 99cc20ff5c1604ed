// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object.
// Each peer holds a handle from the stand-in's handle table; GetObject finds the peer of a
// handle again, or makes one of the asked type (an interface's Invoker) around it.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		public Object ()
		{
			SetHandle (JniHandles.Add (this), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get { return handle; } }

		protected virtual IntPtr ThresholdClass { get { return JNIEnv.FindClass ("java/lang/Object"); } }

		protected virtual Type ThresholdType { get { return typeof (Object); } }

		public Java.Interop.JniPeerMembers JniPeerMembers { get { return new Java.Interop.JniPeerMembers (TypeManager.GetJniName (GetType ()), GetType ()); } }

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JniHandles.Set (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JniHandles.Get (handle);
			if (type.IsInstanceOfType (peer))
				return (IJavaObject) peer;
			if (peer is string && type.IsAssignableFrom (typeof (Java.Lang.String)))
				return new Java.Lang.String ((string) peer);
			var t = type;
			if (t.IsInterface || t.IsAbstract) {
				var reg = t.GetCustomAttribute<RegisterAttribute> (false);
				string invoker = reg != null && !string.IsNullOrEmpty (reg.Connector) ? reg.Connector : t.FullName + "Invoker";
				t = t.Assembly.GetType (invoker.Replace ('/', '+')) ?? t.Assembly.GetType (t.FullName + "Invoker") ?? t;
			}
			var ctor = t.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
				new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				throw new InvalidCastException (string.Format ("Unable to make a peer of type '{0}' for handle 0x{1:x}.", type, handle.ToInt64 ()));
			var made = (IJavaObject) ctor.Invoke (new object [] { handle, transfer });
			return made;
		}

		public static Object GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<Object> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { }

		public override string ToString ()
		{
			return base.ToString ();
		}

		public static implicit operator Object (string value) { return value == null ? null : new Java.Lang.String (value); }
		public static implicit operator Object (int value) { return new Java.Lang.Integer (value); }
		public static implicit operator Object (long value) { return new Java.Lang.Long (value); }
		public static implicit operator Object (bool value) { return new Java.Lang.Boolean (value); }
		/// <summary>An array passed where a Java object is taken: the Java array holding its items.</summary>
		public static implicit operator Object (Object [] value) { return value == null ? null : new ObjectArray (value); }
		sealed class ObjectArray : Object
		{
			internal readonly Object [] Items;
			public ObjectArray (Object [] items) { Items = items; }
		}

		public static explicit operator string (Object value) { return value == null ? null : value.ToString (); }
		// A boxed number of one width converts to another, as the peers of java.lang.Number do.
		public static explicit operator int (Object value) { return Convert.ToInt32 (((Java.Lang.Number) value).LongValue ()); }
		public static explicit operator long (Object value) { return ((Java.Lang.Number) value).LongValue (); }
		public static explicit operator bool (Object value) { return ((Java.Lang.Boolean) value).BooleanValue (); }
		public static explicit operator sbyte (Object value) { return Convert.ToSByte (((Java.Lang.Number) value).LongValue ()); }
	}
}

namespace Java.Interop
{
	/// <summary>The members of a Java peer type, as the generated bindings ask for them.</summary>
	public sealed class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
		}

		public string JniPeerTypeName { get; private set; }
		public Type ManagedPeerType { get; private set; }
	}

	public static class JavaObjectExtensions
	{
		public static TResult JavaCast<TResult> (this Android.Runtime.IJavaObject instance) where TResult : class, Android.Runtime.IJavaObject
		{
			return Android.Runtime.Extensions.JavaCast<TResult> (instance);
		}
	}

	/// <summary>Adds and removes the Implementor that carries a C# event to a Java listener.</summary>
	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || (impl = implementor.Target as TImplementor) == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute () { }
		public ExportAttribute (string name) { Name = name; }
		public string Name { get; private set; }
	}
}
