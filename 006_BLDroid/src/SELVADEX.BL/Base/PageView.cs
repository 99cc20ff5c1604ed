using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 分页视图模型
    /// </summary>
    public class PageView<T>
    {
        /// <summary>
        /// 视图模型集合
        /// </summary>
        public List<T> ViewModelList { get; set; }

        /// <summary>
        /// 每页显示条目的数量
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总共的记录数
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
