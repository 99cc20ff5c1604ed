using System.Linq;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
    // ContactBL calls that the app (part 004) makes.
    public partial class ContactBL
    {
        /// <summary>
        /// 给本地好友列表中的用户重新发送好友验证(验证语)
        /// </summary>
        public async Task<APIResult> SendContactMsgAsync(string friendUserName, string msg)
        {
            var userFriend = (GetUserFriendListLocal(UserFriendStatus.None) ?? new System.Collections.Generic.List<UserFriend>())
                .FirstOrDefault(n => n.FriendUserName == friendUserName);
            if (userFriend == null)
            {
                throw new OperationException("找不到该好友");
            }
            return await AddUserFriendAsync(userFriend.FriendUserID, userFriend.RemarkName, msg);
        }
    }
}
