/*
 * A saved favorite row keyed by FavoriteID. It records who saved it, where the content came from,
 * and the content as typed text of up to 3000 characters.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class Favorite
    {
        [PrimaryKey]
        public long FavoriteID { get; set; }
        public long UserID { get; set; }
        public long RvRoleID { get; set; }
        public UXSceneType SourceSceneType { get; set; }
        public long SourceSceneID { get; set; }
        public long SourceUserID { get; set; }
        public long SourceCompanyID { get; set; }
        public short SourceRoleTypeID { get; set; }
        public long SourceRoleID { get; set; }
        public long ContentDataID { get; set; }
        public DateTime CreateDate { get; set; }

        [MaxLength(20)]
        public string SourceUserName { get; set; }

        [MaxLength(200)]
        public string SourceUserHeadPic { get; set; }

        public ContentType ContentType { get; set; }
        [MaxLength(3000)]
        public string Content { get; set; }

        /// <summary>
        /// Not a column; only Content and ContentType are persisted.
        /// </summary>
        [Ignore]
        public BaseContent ContentEntity { get; set; }
    }
}
