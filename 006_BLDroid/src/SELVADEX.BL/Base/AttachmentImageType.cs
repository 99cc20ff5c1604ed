namespace SELVADEX.BL
{
    /// <summary>
    /// 附件图片类型
    /// </summary>
    public enum AttachmentImageType
    {
        /// <summary>
        /// 小
        /// </summary>
        Small = 1,
        /// <summary>
        /// 大
        /// </summary>
        Big = 2,
        /// <summary>
        /// 头像
        /// </summary>
        Avatar = 3,
        PostPhoto = Big, 朋友圈 = Big, MidRes = Big, MIDDLE = Big, Android = Big,
        Thumb = Small, Tiny = Small,
    }
}
