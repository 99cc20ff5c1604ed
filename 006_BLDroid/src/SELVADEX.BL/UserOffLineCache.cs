

namespace SELVADEX.BL
{
    /// <summary>
    /// 员工组类型
    /// </summary>
    public class StaffGrpType
    {
        /// <summary>
        /// 员工组类型ID
        /// </summary>
        public long StaffGroupTypeID { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string StaffGroupTypeName { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public short OrderNo { get; set; }
    }

    /// <summary>
    /// 推送信息基类
    /// </summary>
    public class BasePushMsg
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// 公众号ID
        /// </summary>
        public long PID { get; set; }

        /// <summary>
        /// 接收人ID
        /// </summary>
        public long UID { get; set; }

        /// <summary>
        /// 命令ID
        /// </summary>
        [SQLite.MaxLength (40)]
        public string CMD { get; set; }

        /// <summary>
        /// 推送消息内容
        /// </summary>
        [SQLite.MaxLength (255)]
        public string MSG { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        [SQLite.MaxLength (200)]
        public string Title { get; set; }

        /// <summary>
        /// 发送状态
        /// </summary>
        public SendState State { get; set; }

        /// <summary>
        ///  消息来源
        /// </summary>
        public PushSource Source { get; set; }

        /// <summary>
        /// 错误次数
        /// </summary>
        public int ErrCount { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [SQLite.MaxLength (500)]
        public string ErrMsg { get; set; }
    }

    /// <summary>
    /// SQL业务待发消息对象
    /// </summary>
    public class SQLPushMsg : BasePushMsg
    {
        /// <summary>
        /// 待执行的SQL
        /// </summary>
        public string SQL { get; set; }
    }

    /// <summary>
    /// 广告待发消息对象
    /// </summary>
    public class ADPushMsg : BasePushMsg
    {
        /// <summary>
        /// 广告ID
        /// </summary>
        public long ADID { get; set; }
    }

    /// <summary>
    /// 收货地址
    /// </summary>
    public class UserAddress
    {
        /// <summary>
        /// 序号
        /// </summary>
        [SQLite.AutoIncrement, SQLite.PrimaryKey]
        public int ID { get; set; }

        /// <summary>
        /// 用户地址ID
        /// </summary>
        public long UserAddressID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        [SQLite.MaxLength (20)]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// 收货人手机
        /// </summary>
        [SQLite.MaxLength (40)]
        public string ConsigneeMobile { get; set; }

        /// <summary>
        /// 区域ID
        /// </summary>
        public long ConsigneeRegionID { get; set; }

        /// <summary>
        /// 收货人地址
        /// </summary>
        [SQLite.MaxLength (200)]
        public string ConsigneeAddress { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [SQLite.MaxLength (20)]
        public string ConsigneePostalCode { get; set; }

        /// <summary>
        /// 收货人所在省市区描述,直接显示到前台
        /// </summary>
        [SQLite.MaxLength (20)]
        public string ConsigneeRegionName { get; set; }
    }
}
