using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// Carries the company, info id, info object, change type, related id and data states for a
    /// notice change event.
    /// </summary>
    public class InfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 政企编号
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// 通知公告编号
        /// </summary>
        public long InfoID { get; set; }

        /// <summary>
        /// 通知公告
        /// </summary>
        public Info Info { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public InfoChangeType Type { get; set; }

        /// <summary>
        /// 关联ID
        /// </summary>
        public long RelateID { get; set; }

        /// <summary>
        /// 数据状态
        /// </summary>
        public DBState DBState { get; set; }

        /// <summary>
        /// 从属数据状态
        /// </summary>
        public DBState SubDBState { get; set; }

        /// <summary>
        /// 初始化一个<paramref name="InfoChangedEventArgs"/>类型的新实例。
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="state">数据状态</param>
        /// <param name="subState">从属数据状态</param>
        public InfoChangedEventArgs(long companyID, long infoID, Info info, InfoChangeType type, long relateID, DBState state,
            DBState subState = DBState.Insert)
        {
            // When subState is omitted it defaults to DBState.Insert, not to the main state.
            CompanyID = companyID;
            InfoID = infoID;
            Info = info;
            Type = type;
            RelateID = relateID;
            DBState = state;
            SubDBState = subState;
        }
    }
}
