/*
 * A named article subject with its update time, stored under an auto-increment local ID.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    ///  文章主题
    /// </summary>
    public class InfoSubject
    {
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }
        [MaxLength(20)]
        public string SubjectName { get; set; }
        public DateTime UpdateDate { get; set; }
    }
}
