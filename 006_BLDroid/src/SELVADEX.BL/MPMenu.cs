using System;

namespace SELVADEX.BL
{
    #region 菜单及广告定义
    /// <summary>
    /// 标签
    /// </summary>
    public class MPTag
    {
        /// <summary>
        /// 标签ID
        /// </summary>
        public long MPTagID { get; set; }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string TagName { get; set; }
    }

    /// <summary>
    /// 广告
    /// </summary>
    public class AdContent
    {
        /// <summary>
        /// 广告ID
        /// </summary>
        [SQLite.PrimaryKey]
        public long AdContentID { get; set; }
        /// <summary>
        /// 广告类型
        /// </summary>
        public AdType AdType { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 广告内容
        /// </summary>
        [SQLite.MaxLength(3000)]
        public string Content { get; set; }

        /// <summary>
        /// 展示次数
        /// </summary>
        public int ShowCount { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public short SortNo { get; set; }

        /// <summary>
        /// 图文广告内容
        /// </summary>
        [SQLite.Ignore]
        public ADPageContent ADContent { get; set; }

        /// <summary>
        /// 已展示次数
        /// </summary>
        public int ShowedCount { get; set; }
    }

    /// <summary>
    /// 公众号菜单
    /// </summary>
    public class MPApiMenu
    {
        /// <summary>
        /// 菜单ID
        /// </summary>
        [SQLite.PrimaryKey]
        public long MPApiMenuID { get; set; }
        /// <summary>
        /// 父菜单ID
        /// </summary>
        [SQLite.Indexed]
        public long ParentMenuID { get; set; }
        /// <summary>
        /// 公众账户ID
        /// </summary>
        [SQLite.Indexed]
        public long MPAccountID { get; set; }
        /// <summary>
        /// 菜单名称，最多12个字符
        /// </summary>
        [SQLite.MaxLength(20)]
        public string MenuName { get; set; }
        /// <summary>
        /// 菜单类型
        /// </summary>
        public MPMenuType MenuType { get; set; }
        /// <summary>
        /// 如果是链接类型的菜单，则有此URL
        /// </summary>
        [SQLite.MaxLength(250)]
        public string MenuUrl { get; set; }
        /// <summary>
        /// 如果是KEY类型的菜单，则菜单的KEY也有菜单名称代替
        /// </summary>
        [SQLite.MaxLength(250)]
        public string MenuKey { get; set; }
        /// <summary>
        /// 如果是KEY类型的菜单且设置了参数，则显示为参数值；如果设置了链接类型的菜单，则有此参数
        /// </summary>
        [SQLite.MaxLength(250)]
        public string Params { get; set; }
        /// <summary>
        /// 菜单级数
        /// </summary>
        public short Level { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public short SortNo { get; set; }
    }

    public class SDExtConfig
    {
        /// <summary>
        /// 排序
        /// </summary>
        public short OrderNo { get; set; }
        /// <summary>
        /// 是否折叠
        /// </summary>
        public bool IsFoldSD { get; set; }

        /// <summary>
        /// MP类型
        /// </summary>
        public MPType MpType { get; set; }
    }
    #endregion
}
