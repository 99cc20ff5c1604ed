namespace SELVADEX.BL
{
    /// <summary>
    /// 接口地址与参数名
    /// </summary>
    public static class Constant
    {
        public const string API_GetUserInfo = "/User/GetUserInfo";
        public const string API_GetOtherUserInfo = "/User/GetUserInfo";

        public const string Param_UserID = "userID";
        public const string Param_Token = "AccessToken";

        /// <summary>
        /// 用户号的名称
        /// </summary>
        public const string XZHString = "优信号";
    }
}
