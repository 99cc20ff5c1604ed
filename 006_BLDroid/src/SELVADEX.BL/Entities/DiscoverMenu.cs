using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 应用菜单表
    /// </summary>
    public abstract class DiscoverMenu
    {
        /// <summary>
        /// Abstract, so only subclasses such as DynamicMenu are instantiated.
        /// </summary>
        [PrimaryKey]
        public long MenuID { get; set; }

        /// <summary>
        /// 分组序号
        /// </summary>
        public short GroupNo { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public short OrderNo { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        [MaxLength(20)]
        public string MenuName { get; set; }

        public bool IsNew { get; set; }
    }
}
