// Stand-in for the SELVADEX backend: the comments left on notices (InfoComment), as "my messages" lists
// those left to the user (/Info/GetCommentListByReceiverUser) and deletes one (/Info/DelInfoComment).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A comment on a notice as the BL parses it; Content and ParentContent are the JSON of the comment's
    /// and the notice's content.
    /// </summary>
    public class InfoComment
    {
        public long InfoCommentID { get; set; }
        public long InfoID { get; set; }
        public long CompanyID { get; set; }
        public long ReplyCommentID { get; set; }
        public long SendUserID { get; set; }
        public long SendRoleID { get; set; }
        public short SendRoleTypeID { get; set; }
        public string SendRoleName { get; set; }
        public DateTime SendDate { get; set; }
        public long RvUserID { get; set; }
        public long RvRoleID { get; set; }
        public int ContentType { get; set; } = 102;
        public string Content { get; set; }
        public string ParentContent { get; set; }
        /// <summary>The count of the notice's comments, as a new comment is answered.</summary>
        public int PInfoCmtCnt { get; set; }
    }

    public partial class Store
    {
        public List<InfoComment> InfoComments { get; set; } = new List<InfoComment>();

        /// <summary>
        /// The comments left to the user, newest first, a page of 20 below maxID (0: the newest).
        /// </summary>
        public List<InfoComment> CommentsTo(long userID, long maxID)
        {
            lock (locker)
            {
                return InfoComments.Where(n => n.RvUserID == userID && (maxID <= 0 || n.InfoCommentID < maxID))
                    .OrderByDescending(n => n.InfoCommentID).Take(20).ToList();
            }
        }

        /// <summary>
        /// Deletes the comment if the user sent or received it or sent its notice; the count of the notice's comments left, or -1.
        /// </summary>
        public int DeleteComment(Account acc, long infoID, long infoCmtID)
        {
            lock (locker)
            {
                var cmt = InfoComments.FirstOrDefault(n => n.InfoCommentID == infoCmtID && n.InfoID == infoID);
                long me = acc.User.UserID;
                if (cmt == null || (cmt.RvUserID != me && cmt.SendUserID != me && !Infos.Any(n => n.InfoID == infoID && n.SendUserID == me)))
                    return -1;
                InfoComments.Remove(cmt);
                return InfoComments.Count(n => n.InfoID == infoID);
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapLeave(WebApplication app, Store store)
        {
            app.Map("/Info/GetCommentListByReceiverUser", Authed(store, (req, acc) =>
                QLong(req, "rvUserID") != acc.User.UserID ? Fail(ApiErr.NotYours, "无权查看")
                    : Ok(store.CommentsTo(acc.User.UserID, QLong(req, "maxID")))));
            app.Map("/Info/DelInfoComment", Authed(store, (req, acc) =>
            {
                int left = store.DeleteComment(acc, QLong(req, "infoID"), QLong(req, "infoCmtID"));
                // Data is the count the BL reads as an int, also on a failure.
                return left < 0 ? Answer(Failed, ApiErr.NotYours, "留言不存在或无权删除", 0) : Ok(left);
            }));
        }
    }
}
