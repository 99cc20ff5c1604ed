// Stand-in for the support library's android.support.v4.util.LruCache: keeps at most maxSize entries
// (each of size 1), dropping the least recently used.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Support.V4.Util
{
	[Register ("android/support/v4/util/LruCache", DoNotGenerateAcw = true)]
	public partial class LruCache : Java.Lang.Object
	{
		readonly int maxSize;
		readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> ();
		readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> nodes = new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> ();

		public LruCache (int maxSize) { this.maxSize = maxSize; }

		public Java.Lang.Object Put (Java.Lang.Object key, Java.Lang.Object value)
		{
			lock (nodes) {
				LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> old;
				Java.Lang.Object previous = null;
				if (nodes.TryGetValue (key, out old)) {
					previous = old.Value.Value;
					order.Remove (old);
				}
				nodes [key] = order.AddFirst (new KeyValuePair<Java.Lang.Object, Java.Lang.Object> (key, value));
				while (order.Count > maxSize) {
					nodes.Remove (order.Last.Value.Key);
					order.RemoveLast ();
				}
				return previous;
			}
		}
	}
}
