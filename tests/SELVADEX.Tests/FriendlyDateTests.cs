using System;
using JG.AppCore;
using Xunit;

namespace SELVADEX.Tests
{
	public class FriendlyDateTests
	{
		[Fact]
		public void MessageTimesReadAsJustNowTodayYesterdayOrDate ()
		{
			var now = DateTime.Now;
			Assert.Equal ("刚刚", now.ToFriendlyDate ());
			Assert.Equal (now.ToString ("HH:mm"), now.ToFriendlyDate (true, ""));
			Assert.Equal ("昨天 09:00", now.Date.AddDays (-1).AddHours (9).ToFriendlyDate (true));
			Assert.Equal ("2001-02-03", new DateTime (2001, 2, 3).ToFriendlyDate ());
			Assert.Equal ("3天前", now.AddDays (-3).ToFriendlyDate2 ());
		}
	}
}
