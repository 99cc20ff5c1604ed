/*
 * Stores one local name/value setting under an auto-increment key; KeyName is indexed and capped
 * at 20 characters, and KeyValue at 2000.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户手机端设置，服务器未存档
    /// </summary>
   public class UserSetting
    {
       [AutoIncrement]
       [PrimaryKey]
       public int ID { get; set; }
       /// <summary>
       /// 设置Key键
       /// </summary>
       [Indexed]
       [MaxLength(20)]
       public string KeyName { get; set; }
       /// <summary>
       /// 设置值
       /// </summary>
       [MaxLength(2000)]
       public string KeyValue { get; set; }
    }
}
