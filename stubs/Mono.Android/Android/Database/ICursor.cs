// Stand-in for Android's android.database.Cursor: rows of a content query.
using System;
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/Cursor", "", "Android.Database.ICursorInvoker")]
	public partial interface ICursor : IJavaObject
	{
		bool MoveToFirst ();
		int GetColumnIndexOrThrow (string columnName);
		string GetString (int columnIndex);
		void Close ();
	}
}
