// Stand-in for Android's android.widget.CursorAdapter: the rows of a cursor as list items; a row's
// view is made by NewView and filled by BindView, with the cursor moved to that row.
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

		protected CursorAdapter (Context context, ICursor c) { this.context = context; Cursor = c; }

		public ICursor Cursor { get; private set; }

		/// <summary>Moves the cursor to row position (counted from its first row); false past its end.</summary>
		bool MoveTo (int position)
		{
			if (Cursor == null || Cursor.IsClosed || !Cursor.MoveToFirst ())
				return false;
			for (int i = 0; i < position; i++)
				if (!Cursor.MoveToNext ())
					return false;
			return !Cursor.IsAfterLast;
		}

		public override int Count
		{
			get {
				int n = 0;
				while (MoveTo (n))
					n++;
				return n;
			}
		}

		public override Java.Lang.Object GetItem (int position) { return MoveTo (position) ? (Java.Lang.Object) Cursor : null; }
		/// <summary>The row's _id, as on Android.</summary>
		public override long GetItemId (int position)
		{
			if (!MoveTo (position))
				return 0;
			int column = Cursor.GetColumnIndex ("_id");
			return column < 0 ? 0 : Cursor.GetLong (column);
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			if (!MoveTo (position))
				throw new InvalidOperationException ("couldn't move cursor to position " + position);
			var v = convertView ?? NewView (context, Cursor, parent);
			BindView (v, context, Cursor);
			return v;
		}

		/// <summary>The rows for a filter's constraint: by default the adapter's own cursor.</summary>
		public virtual ICursor RunQueryOnBackgroundThread (Java.Lang.ICharSequence constraint) { return Cursor; }

		public abstract View NewView (Context context, ICursor cursor, ViewGroup parent);
		public abstract void BindView (View view, Context context, ICursor cursor);
	}
}
