/*
 * A built-in discovery menu entry with an integer icon and a StaticMenuType. DoCommand hands that
 * type to an action supplied by the caller, which decides what each entry does.
 */
using System;

namespace SELVADEX.BL
{
    public class DisStaticMenu : DiscoverMenu, IStaticAction
    {
        /// <summary>
        /// Fills the group and order numbers inherited from DiscoverMenu. MenuID and IsNew stay at
        /// their defaults, 0 and false.
        /// </summary>
        public DisStaticMenu(short groupid, short orderid, int menuIcon, string menuName, StaticMenuType menuType)
        {
            this.GroupNo = groupid;
            this.OrderNo = orderid;
            this.MenuIcon = menuIcon;
            this.MenuName = menuName;
            this.MenuType = menuType;
        }

        /// <summary>
        /// 菜单图标
        /// </summary>
        public int MenuIcon { get; set; }

        /// <summary>
        /// 菜单类型
        /// </summary>
        public StaticMenuType MenuType { get; set; }


        public enum StaticMenuType
        {
            /// <summary>
            /// 附近人
            /// </summary>
            NearPep,
            /// <summary>
            /// 阅读空间
            /// </summary>
            ReadZone,
            /// <summary>
            /// 课表
            /// </summary>
            ClassTable,
            /// <summary>
            /// 成绩
            /// </summary>
            ScoreTable,
            /// <summary>
            /// 二维码
            /// </summary>
            TwoDimonCode,
            /// <summary>
            /// Shares the value 4 with TwoDimonCode, so comparisons and switch cases cannot tell
            /// the two apart.
            /// </summary>
            Scan9 = TwoDimonCode
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="action"></param>
        public void DoCommand(Action<StaticMenuType> action)
        {
            // action must not be null. It receives the stored menu type, for example ReadZone for
            // an entry built with that type.
            action.Invoke(this.MenuType);
        }
    }
}
