/*
 * Push payload extending BasePushMsg with a PMID and a PMSID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class PMPushMsg : BasePushMsg
	{
		public long PMID { get; set; }

		public long PMSID { get; set; }
	}
}
