// Stand-in for Android's android.database.Cursor.
using System;
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/Cursor", "", "")]
	public partial interface ICursor : IJavaObject
	{
	}
}
