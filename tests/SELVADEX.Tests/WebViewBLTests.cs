using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	public class WebViewBLTests
	{
		[Fact]
		public void AppLinkGivesMethodParamsAndCallback ()
		{
			var js = WebViewBL.GetInstance ().GetJsMethod ("selvadex://VCard?type=contact&userID=42&userName=%E5%BC%A0%20San&callback=onCard");
			Assert.Equal ("VCard", js.Method);
			Assert.Equal ("contact", js.GetParams ("TYPE"));
			Assert.Equal (42, js.GetParamsLong ("userid"));
			Assert.Equal ("张 San", js.GetParams ("userName"));
			Assert.Equal ("onCard", js.CallBack);
			Assert.Equal ("", js.GetParams ("msg"));
		}
	}
}
