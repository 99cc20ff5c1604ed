/*
 * Push payload extending BasePushMsg with only an FUID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class UserPushMsg : BasePushMsg
	{
		public long FUID { get; set; }
	}
}
