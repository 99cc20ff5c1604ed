// Stand-in for Android's android.database.AbstractCursor and MatrixCursor: rows held in memory,
// read through a cursor that starts before the first row.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/AbstractCursor", DoNotGenerateAcw = true)]
	public abstract partial class AbstractCursor : Java.Lang.Object, ICursor
	{
		int position = -1;

		public abstract int Count { get; }
		public abstract string [] GetColumnNames ();
		protected abstract object Get (int row, int column);

		public bool IsAfterLast { get { return Count == 0 || position >= Count; } }
		public bool IsClosed { get; private set; }

		public bool MoveToFirst () { position = 0; return Count > 0; }
		public bool MoveToNext () { if (position < Count) position++; return position < Count; }
		public int GetColumnIndex (string columnName) { return Array.IndexOf (GetColumnNames (), columnName); }

		public int GetColumnIndexOrThrow (string columnName)
		{
			int i = GetColumnIndex (columnName);
			if (i < 0)
				throw new Java.Lang.IllegalArgumentException ("column '" + columnName + "' does not exist");
			return i;
		}

		object Value (int column)
		{
			if (position < 0 || position >= Count)
				throw new CursorIndexOutOfBoundsException ("Index " + position + " requested, with a size of " + Count);
			return Get (position, column);
		}

		public string GetString (int columnIndex) { var v = Value (columnIndex); return v == null ? null : Convert.ToString (v, System.Globalization.CultureInfo.InvariantCulture); }
		public int GetInt (int columnIndex) { var v = Value (columnIndex); return v == null ? 0 : Convert.ToInt32 (v, System.Globalization.CultureInfo.InvariantCulture); }
		public long GetLong (int columnIndex) { var v = Value (columnIndex); return v == null ? 0 : Convert.ToInt64 (v, System.Globalization.CultureInfo.InvariantCulture); }
		public void Close () { IsClosed = true; }
	}

	[Register ("android/database/MatrixCursor", DoNotGenerateAcw = true)]
	public partial class MatrixCursor : AbstractCursor
	{
		readonly string [] columns;
		readonly List<object []> rows = new List<object []> ();

		public MatrixCursor (string [] columnNames) { columns = columnNames; }

		public override int Count { get { return rows.Count; } }
		public override string [] GetColumnNames () { return columns; }
		protected override object Get (int row, int column) { return rows [row] [column]; }

		internal void AddRow (object [] columnValues)
		{
			if (columnValues.Length != columns.Length)
				throw new Java.Lang.IllegalArgumentException ("columnNames.length = " + columns.Length + ", columnValues.length = " + columnValues.Length);
			rows.Add (columnValues);
		}
	}

	[Register ("android/database/CursorIndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public partial class CursorIndexOutOfBoundsException : Java.Lang.IllegalStateException
	{
		public CursorIndexOutOfBoundsException (string message) : base (message) { }
	}
}
