/*
 * Holds shared constants for a task radio id and for image attachment counts of 9 and 4, plus two
 * static heights that any code can write.
 */
namespace SELVADEX.APP
{
    public class ActivityData
    {
        #region 课堂任务radio
        public const int TeachTaskID = 3;
        #endregion

        #region 图片浏览类型
        public const int ImageAttach9 = 9;
        public const int ImageAttach4 = 4;
        public const string ContactRoleIdKey = "ContactRoleIdKey";
        #endregion

        public static int BottomMenuTabHeight;
        public static int HeaderHeight;
    }
}
