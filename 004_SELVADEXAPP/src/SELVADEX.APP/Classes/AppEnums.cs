namespace SELVADEX.APP
{
    /// <summary>
    /// 选择添加的联系人类型（TypeKey）
    /// </summary>
    public enum AddPersonType
    {
        Person = 1,
        ContactParent = 2
    }

    /// <summary>
    /// 信息详情的请求码
    /// </summary>
    public enum RequestType
    {
        REQUEST_DETAIL = 11102
    }

    /// <summary>
    /// 查看详情的请求码
    /// </summary>
    public enum IntentCode
    {
        DETAIL = 11201
    }

    /// <summary>
    /// 统计事件编号
    /// </summary>
    public enum PMMTAKVEventKey : long
    {
        StartPageDetailClick = 1000004
    }

    /// <summary>
    /// 待发送内容的类型
    /// </summary>
    public enum DraftType
    {
        SendCard = 1
    }

    public static class ConstDefine
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public const string ProductName = "优信";
    }
}
