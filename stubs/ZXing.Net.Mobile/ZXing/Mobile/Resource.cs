// Stand-in for ZXing.Net.Mobile's resource ids: the app's Resource.UpdateIdValues hands them its own.
namespace ZXing.Mobile
{
	public partial class Resource
	{
		public partial class Id
		{
			public static int contentFrame;
		}

		public partial class Layout
		{
			public static int zxingscanneractivitylayout;
			public static int zxingscannerfragmentlayout;
		}
	}
}
