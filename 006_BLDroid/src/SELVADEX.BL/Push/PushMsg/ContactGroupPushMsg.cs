/*
 * Push payload extending BasePushMsg with a CID, a group type and a group ID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class ContactGroupPushMsg : BasePushMsg
	{
		public long CID { get; set; }

		public ContactGroupType GrpType { get; set; }

		public long GrpID { get; set; }
	}
}
