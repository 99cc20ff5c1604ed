/*
 * Push payload extending BasePushMsg that names a CID and an InfoID.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	public class InfoFavorCntPushMsg : BasePushMsg
	{
		public long CID { get; set; }

		public long InfoID { get; set; }
	}
}
