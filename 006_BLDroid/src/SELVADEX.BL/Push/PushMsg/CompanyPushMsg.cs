/*
 * Push payload extending BasePushMsg with only a CID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class CompanyPushMsg : BasePushMsg
	{
		public long CID { get; set; }

	
	}
}
