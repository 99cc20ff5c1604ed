/*
 * Holds the menu label strings and an equality comparer for Info.
 */
using System.Collections.Generic;
using SELVADEX.BL;
using Android.Widget;

namespace SELVADEX.APP
{
    public class UxHelper
    {
        public const string SendPMMenu = "发起聊天";
        public const string SendInfoMenu = "发布信息";
        public const string AddFriendMenu = "添加好友";
        public const string SaoyiSaoMenu = "扫一扫";
    }


    /// <summary>
    /// Two Info objects are equal when both CompanyID and InfoID match. The hash uses InfoID alone,
    /// which stays consistent with Equals, because equal items always share an InfoID.
    /// </summary>
    public class InfoUnionComparer : EqualityComparer<Info>
    {
        public override bool Equals(Info x, Info y)
        {
            return (x.CompanyID == y.CompanyID) && (x.InfoID == y.InfoID);
        }
        public override int GetHashCode(Info obj)
        {
            return obj.InfoID.GetHashCode();
        }
    }
}
