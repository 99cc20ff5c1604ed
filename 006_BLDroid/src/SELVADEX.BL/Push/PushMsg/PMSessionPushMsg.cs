/*
 * Push payload extending BasePushMsg with a session ID and its PMSType.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class PMSessionPushMsg : BasePushMsg
	{
		public long PMSID { get; set; }

		public PMSType PMSType { get; set; }
	}
}
