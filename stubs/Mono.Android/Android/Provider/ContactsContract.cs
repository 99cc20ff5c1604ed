// Stand-in for Android's android.provider.ContactsContract: the address book's table and column names.
using System;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/ContactsContract", DoNotGenerateAcw = true)]
	public partial class ContactsContract : Java.Lang.Object
	{
		public sealed partial class Contacts : Java.Lang.Object
		{
			public static class InterfaceConsts
			{
				public const string DisplayNamePrimary = "display_name";
			}
		}

		public sealed partial class CommonDataKinds : Java.Lang.Object
		{
			public sealed partial class Phone : Java.Lang.Object
			{
				public static Android.Net.Uri ContentUri { get { return Android.Net.Uri.Parse ("content://com.android.contacts/data/phones"); } }

				public static class InterfaceConsts
				{
					public const string Number = "data1";
					public const string DisplayName = "display_name";
				}
			}
		}
	}
}
