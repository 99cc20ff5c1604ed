using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 应用菜单表
    /// </summary>
    public class DynamicMenu : DiscoverMenu,IDynamicAction
    {
        /// <summary>
        /// 菜单图标
        /// </summary>
        [MaxLength(200)]
        public string MenuIcon { get; set; }


        /// <summary>
        /// 提示文字
        /// </summary>
        [MaxLength(200)]
        public string TipsContent { get; set; }

        /// <summary>
        /// 菜单级联网址 或 APP级联url
        /// </summary>
        [MaxLength(200)]
        public string Command { get; set; }

        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="action"></param>
        public void DoCommand(Action<string> action)
        {
            // Hands Command to the caller's handler unchanged, null included. A null action
            // throws.
            action.Invoke(this.Command);
        }
    }
}
