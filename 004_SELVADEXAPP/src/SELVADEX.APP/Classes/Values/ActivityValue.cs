/*
 * Holds UI text constants for menus, friend-request groups and the in-app browser menu, numeric
 * ids for roles, notifications and send results, and one shared list of image preview actions.
 * ClearNotifications uses XGNotificationID as its default id. ImgScanActionList is a static
 * mutable list, not a constant, so a change made through it is seen by every caller; ReplyHolder
 * passes it as the preview actions for comment images.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.APP
{
    public class ActivityValue
    {
        public const string CopySuccessTip = "复制成功";
        public const string ClearCache = "清除缓存";
        public const string SaveImgToLocal = "保存图片到本地";

        /// <summary>
        /// Default labels for the like and reply buttons.
        /// </summary>
        public const string defaultZanStr = "赞";
        public const string defaultReplyStr = "留言";

        public const string ReplyStr = "回复";
        public const string CopyStr = "复制";
        public const string DeleteStr = "删除";
        public const string CollectStr = "收藏";
        public const string UnCollectStr = "取消收藏";
        public const string ForwardToInfoStr = "转发到通知";
        public const string ForwardToPMStr = "转发到好友";
        public const string ForwardToSMSStr = "转发到短信";
        public const string ShareStr = "分享";

        public const string WebShare = "转发/分享";
        public const string InnerShare = "转发";
        public const string AssociateUser = "关联身份";
        public const string AddFamily = "添加家属";
        public const string SetMainGuardian = "设为主监护人";
        public const string ChangeFamilyRelation = "更改家属关系";
        public const string DelFamily = "删除家属";

        //教师和家长
        public const Int16 ParentID = 12;
        /// <summary>
        /// Role ids are Int16 values: TeacherId is 11 and ParentID, just above, is 12.
        /// </summary>
        public const Int16 TeacherId = 11;

        /// <summary>
        /// 消息MessageId 通知前台。
        /// </summary>
        public const int InfoNotificationID = 1;
        /// <summary>
        /// 信鸽ID 通知通知栏。
        /// </summary>
        public const int XGNotificationID = 11;
        /// <summary>
        /// 发送号内消息。
        /// </summary>
        public const int InfoSending = 101;
        /// <summary>
        /// 发送号内发送成功。
        /// </summary>
        public const int InfoSendSuccessed = 102;
        /// <summary>
        /// 发送号内发送失败。
        /// </summary>
        public const int InfoSendFailed = 103;

        #region 好友请求状态

        /// <summary>
        /// Request group shown to the receiver, with the agree and refuse actions on a request.
        /// </summary>
        public const string GroupNameReceiver = "待验证请求";
        public const string AgreeAddFriend = "同意加为好友";
        public const string RefuseAddFriend = "拒绝加为好友";

        /// <summary>
        /// Request group shown to the sender, with the resend and revoke actions.
        /// </summary>
        public const string GroupNameSender = "等待对方验证";
        public const string AddFriendRequestAgain = "重新发送好友请求";
        public const string AddFriendRequestRevoke = "撤销好友请求";
        #endregion

        /// <summary>
        /// Blacklist group label and its two actions: add the friend again or remove from the
        /// blacklist.
        /// </summary>
        public const string GroupNameBlack = "黑名单";
        public const string AddFriendAgain = "重新添加好友";
        public const string RemoveBlackList = "从黑名单移除";

        //信息接收状态
        public const string UnReceiveStr = "未阅读";

        #region Web菜单项
        /// <summary>
        /// Labels for the in-app browser's menu, in the order send, copy, open in browser, back,
        /// forward, refresh.
        /// </summary>
        public const string innerbro_menu_send = "发送给好友";
        public const string innerbro_menu_copy = "复制链接";
        public const string innerbro_menu_browser = "浏览器打开";
        public const string innerbro_menu_back = "后退";
        public const string innerbro_menu_forword = "前进";
        public const string innerbro_menu_fresh = "刷新";
        #endregion

        /// <summary>
        /// 通知列表中的图片预览菜单命令
        /// </summary>
        public static List<string> ImgScanActionList = new List<string> { ActivityValue.SaveImgToLocal };
    }
}
