/*
 * Push payload extending BasePushMsg with CID, info ID, info comment ID and RID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class InfoCommentPushMsg : BasePushMsg
	{
		public long CID { get; set; }

		public long InfoID { get; set; }

		public long InfoCmtID { get; set; }

		public long RID { get; set; }
	}
}
