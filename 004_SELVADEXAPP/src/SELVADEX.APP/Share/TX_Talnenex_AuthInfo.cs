namespace SELVADEX.APP
{
    /// <summary>
    /// 腾讯微博开放平台分配给应用的AppID与AppSecret
    /// </summary>
    public static class TX_Talnenex_AuthInfo
    {
        public static readonly long Tx_Talnenex_AppID = 0L; // YOUR_TX_TALNENEX_APP_ID

        public static readonly string Tx_Talnenex_AppKeySec = "YOUR_TX_TALNENEX_APP_SECRET";
    }
}
