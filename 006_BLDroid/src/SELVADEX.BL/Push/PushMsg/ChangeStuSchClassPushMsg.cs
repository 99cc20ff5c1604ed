/*
 * Push payload extending BasePushMsg with a CID, a group type and a list of group IDs.
 */
using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class ChangeStuSchClassPushMsg : BasePushMsg
	{
		public long CID { get; set; }

		public ContactGroupType GrpType { get; set; }

		public List<long> GrpIDList { get; set; }
	}
}
