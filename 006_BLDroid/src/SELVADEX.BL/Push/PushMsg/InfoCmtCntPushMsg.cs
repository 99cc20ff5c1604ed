/*
 * Push payload extending BasePushMsg with a CID and an info ID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class InfoCmtCntPushMsg : BasePushMsg
	{
		public long CID { get; set; }

		public long InfoID { get; set; }
	}
}
