/*
 * An article category for one company, found by the indexed InfoTypeID and CompanyID, with a
 * display name and a sort order in OrderNo.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 文章分类
    /// </summary>
    public class InfoType
    {
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }
        [Indexed]
        public short InfoTypeID { get; set; }
        public CompanyType CompanyType { get; set; }
        [Indexed]
        public long CompanyID { get; set; }
        [MaxLength(20)]
        public string InfoTypeName { get; set; }
        public short OrderNo { get; set; }

    }
}
