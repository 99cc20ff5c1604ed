// Stand-in for Mono.Android's java.lang.reflect.Method: a public method of a class's C# peer, called by reflection.
using System;
using Android.Runtime;

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed partial class Method : Java.Lang.Object
	{
		readonly System.Reflection.MethodInfo method;

		internal Method (System.Reflection.MethodInfo method) { this.method = method; }

		public Java.Lang.Object Invoke (Java.Lang.Object receiver, params Java.Lang.Object [] args)
		{
			try {
				return method.Invoke (receiver, args) as Java.Lang.Object;
			} catch (System.Reflection.TargetInvocationException e) {
				throw new InvocationTargetException (e.InnerException);
			}
		}
	}

	[Register ("java/lang/reflect/InvocationTargetException", DoNotGenerateAcw = true)]
	public partial class InvocationTargetException : ReflectiveOperationException
	{
		public InvocationTargetException (System.Exception target) : base (target.Message) { }
	}
}
