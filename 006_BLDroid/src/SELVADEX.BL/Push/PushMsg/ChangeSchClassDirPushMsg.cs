using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	/// <summary>
	/// Adds group identity and an OldRID/NewRID pair to the fields inherited from BasePushMsg.
	/// </summary>
	public class ChangeSchClassDirPushMsg : BasePushMsg
	{
		/// <summary>
		/// 班级动态管理ID
		/// </summary>
		public long CID { get; set; }

		/// <summary>
		/// 群组类型
		/// </summary>
		public ContactGroupType GrpType { get; set; }

		/// <summary>
		/// 班级ID
		/// </summary>
		public long GrpID { get; set; }

		public short RTypeID { get; set; }

		public long OldRID { get; set; }

		public long NewRID { get; set; }
	}
}
