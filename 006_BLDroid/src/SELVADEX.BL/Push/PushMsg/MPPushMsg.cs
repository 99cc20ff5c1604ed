/*
 * Push payload extending BasePushMsg with message, session and MPActID identifiers.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class MPPushMsg : BasePushMsg
	{
		public long PMID { get; set; }

		public long PMSID { get; set; }

		public long MPActID { get; set; }
	}
}
