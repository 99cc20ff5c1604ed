using JG.AppCore;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	[Collection ("AppData.Main")]
	public class BLCoreTests
	{
		[Fact]
		public void BackendUrlsGoToTheirBaseAndCarryTheToken ()
		{
			var http = new HttpProc ();
			Assert.Equal (AppData.Main.PreUrl + "/User/GetUserInfo?userID=7&AccessToken=t1", http.GetUrlWithAccessToken ("/User/GetUserInfo?userID=7", "t1"));
			Assert.Equal (AppData.Main.MPPreUrl + "/MP/GetUserMPs?AccessToken=t1", http.GetUrlWithAccessToken ("/MP/GetUserMPs", "t1"));
			Assert.Equal (AppData.Main.PreUrl + "/PB/GetRegionList", http.GetUrlWithAccessToken ("/PB/GetRegionList", ""));
		}

		[Fact]
		public void CacheDropsTheLeastRecentlyUsedEntry ()
		{
			var cache = new LRUCache<long, string> (2);
			cache[1] = "a";
			cache[2] = "b";
			Assert.Equal ("a", cache[1]);
			cache[3] = "c";
			Assert.Null (cache[2]);
			Assert.Equal ("a", cache[1]);
			Assert.Equal ("c", cache[3]);
		}
	}
}
