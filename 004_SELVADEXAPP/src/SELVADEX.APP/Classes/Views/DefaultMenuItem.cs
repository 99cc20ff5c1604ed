/*
 * Implements IDefaultMenuItem as an icon resource id plus a title string, which GetIconResId and
 * GetTitle return unchanged. Static factories build one item from a string resource, resolved
 * through Context.GetString at creation, or from a plain string, and build lists from parallel
 * icon and text arrays or lists. Parallel inputs must have equal lengths: a mismatch throws
 * ArgumentException before any item is made, and empty inputs give an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.Content;
using JG.AppCore;

namespace SELVADEX.APP
{

    /// <summary>
    /// Both properties stay settable after creation, and the getters return whatever is current.
    /// </summary>
    public class DefaultMenuItem : IDefaultMenuItem
    {
        /// <summary>
        /// 菜单图标的资源id编号
        /// </summary>
        public int IconId { get; set; }
        /// <summary>
        /// 菜单标题字符串
        /// </summary>
        public string Name { get; set; }

        public int GetIconResId()
        {
            return IconId;
        }

        public string GetTitle()
        {
            return Name;
        }

        /// <summary>
        /// 从char对象中创建菜单项
        /// </summary>
        /// <param name="context">内容对象</param>
        /// <param name="iconId">图标资源标识</param>
        /// <param name="strId">字符对象资源标识</param>
        /// <returns></returns>
        public static DefaultMenuItem CreateMenuItem(Context context, int iconId, int strId)
        {
            // The title is looked up once here, so a later language change does not update an item
            // already built.
            DefaultMenuItem item = new DefaultMenuItem()
            {
                IconId = iconId,
                Name = context.GetString(strId)
            };
            return item;
        }

        /// <summary>
        /// 从字符串创建菜单项
        /// </summary>
        /// <param name="iconId"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DefaultMenuItem CreateMenuItem(int iconId, string str)
        {
            DefaultMenuItem item = new DefaultMenuItem()
            {
                IconId = iconId,
                Name = str
            };
            return item;
        }

        /// <summary>
        /// 从字符对象创建菜单项列表
        /// </summary>
        /// <param name="context"></param>
        /// <param name="iconId"></param>
        /// <param name="strId"></param>
        /// <returns></returns>
        public static List<DefaultMenuItem> CreateMenuItems(Context context, int[] iconId, int[] strId)
        {
            // Example: 2 icons and 1 string id throw; 2 and 2 give two items, pairing icon i with
            // string i.
            if (iconId.Length != strId.Length)
            {
                throw new ArgumentException("参数不匹配");
            }
            List<DefaultMenuItem> items = new List<DefaultMenuItem>(iconId.Length);
            for (int i = 0; i < iconId.Length; i++)
            {
                var item = CreateMenuItem(context, iconId[i], strId[i]);
                items.Add(item);
            }
            return items;
        }


        /// <summary>
        /// 从字符串创建菜单项列表
        /// </summary>
        /// <param name="context"></param>
        /// <param name="iconId"></param>
        /// <param name="strs"></param>
        /// <returns></returns>
        public static List<DefaultMenuItem> CreateMenuItems(Context context, int[] iconId, string[] strs)
        {
            // Same pairing rule as the resource overload, but titles come straight from strs and
            // the context plays no part in building them.
            if (iconId.Length != strs.Length)
            {
                throw new ArgumentException("参数不匹配");
            }
            List<DefaultMenuItem> items = new List<DefaultMenuItem>(iconId.Length);
            for (int i = 0; i < iconId.Length; i++)
            {
                var item = CreateMenuItem(iconId[i], strs[i]);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 从字符串创建菜单项列表，共享同一个图标
        /// </summary>
        /// <param name="context"></param>
        /// <param name="iconId"></param>
        /// <param name="strs"></param>
        /// <returns></returns>
        public static List<DefaultMenuItem> CreateMenuItems(Context context, int iconId, string[] strs)
        {
            // No length check is needed: every string gets the same icon, so 3 strings give 3
            // items sharing one icon id.
            List<DefaultMenuItem> items = new List<DefaultMenuItem>(strs.Length);
            for (int i = 0; i < strs.Length; i++)
            {
                var item = CreateMenuItem(iconId, strs[i]);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 从字符对象创建菜单项列表
        /// </summary>
        /// <param name="context"></param>
        /// <param name="iconId"></param>
        /// <param name="strId"></param>
        /// <returns></returns>
        public static List<DefaultMenuItem> CreateMenuItems(Context context, List<int> iconId, List<int> strId)
        {
            // Checked here and again in the array overload it calls; ToArray keeps the list order,
            // so pairing is by index as before.
            if (iconId.Count != strId.Count)
            {
                throw new ArgumentException("参数不匹配");
            }
            var items = CreateMenuItems(context, iconId.ToArray(), strId.ToArray());
            return items;
        }

        /// <summary>
        /// 从字符对象创建菜单项列表
        /// </summary>
        /// <param name="context"></param>
        /// <param name="iconId"></param>
        /// <param name="strs"></param>
        /// <returns></returns>
        public static List<DefaultMenuItem> CreateMenuItems(Context context, List<int> iconId, List<string> strs)
        {
            // Converts both lists to arrays and reuses the string-array overload, so the index
            // pairing and the length rule are the same.
            if (iconId.Count != strs.Count)
            {
                throw new ArgumentException("参数不匹配");
            }
            var items = CreateMenuItems(context, iconId.ToArray(), strs.ToArray());
            return items;
        }
    }
}
