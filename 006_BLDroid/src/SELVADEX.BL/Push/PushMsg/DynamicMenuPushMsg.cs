/*
 * Push payload extending BasePushMsg with a single menu ID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class DynamicMenuPushMsg : BasePushMsg
	{
		public long MenuID { get; set; }
	}
}
