// Stand-in for Android's android.widget.CursorAdapter: a list adapter over the rows of a cursor.
using System;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/CursorAdapter", DoNotGenerateAcw = true)]
	public abstract partial class CursorAdapter : BaseAdapter
	{
		readonly Context context;

		protected CursorAdapter (Context context, ICursor c)
		{
			this.context = context;
			Cursor = c;
		}

		public ICursor Cursor { get; private set; }

		public override int Count {
			get {
				if (Cursor == null)
					return 0;
				int n = 0;
				for (bool more = Cursor.MoveToFirst (); more; more = Cursor.MoveToNext ())
					n++;
				return n;
			}
		}

		bool MoveTo (int position)
		{
			if (Cursor == null || !Cursor.MoveToFirst ())
				return false;
			for (int i = 0; i < position; i++)
				if (!Cursor.MoveToNext ())
					return false;
			return true;
		}

		public override Java.Lang.Object GetItem (int position) { return MoveTo (position) ? (Java.Lang.Object) Cursor : null; }
		public override long GetItemId (int position) { return position; }

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			if (!MoveTo (position))
				return null;
			View v = convertView ?? NewView (context, Cursor, parent);
			BindView (v, context, Cursor);
			return v;
		}

		/// <summary>A filter's query; with no query provider the cursor stays as it is.</summary>
		public virtual ICursor RunQueryOnBackgroundThread (Java.Lang.ICharSequence constraint) { return Cursor; }

		public abstract void BindView (View view, Context context, ICursor cursor);
		public abstract View NewView (Context context, ICursor cursor, ViewGroup parent);
	}
}
