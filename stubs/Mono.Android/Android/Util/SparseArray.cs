// Stand-in for Android's android.util.SparseArray: values by int key.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/SparseArray", DoNotGenerateAcw = true)]
	public partial class SparseArray : Java.Lang.Object
	{
		internal readonly Dictionary<int, Java.Lang.Object> Values = new Dictionary<int, Java.Lang.Object> ();
	}

	public partial class SparseArray<E> : SparseArray where E : Java.Lang.Object
	{
		public SparseArray () { }

		public E Get (int key) { Java.Lang.Object v; return Values.TryGetValue (key, out v) ? (E) v : null; }
		public void Put (int key, E value) { Values [key] = value; }
	}
}
