/*
 * Push payload extending BasePushMsg with CID, RTypeID and RID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class ContactPushMsg : BasePushMsg
	{
		public long CID { get; set; }

		public short RTypeID { get; set; }

		public long RID { get; set; }
	}
}
