/*
 * Extension methods that upcast a list's elements and merge two record sequences. Each merge keeps
 * the first sequence whole and appends only those items of the second whose ID is absent from the
 * first; merges are deferred LINQ queries, run when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// ClassName:ExpandMethods    
    /// Description:集合扩展方法类
    /// </summary>
    public static class ExpandMethods
    {
        /// <summary>
        /// 子类型到上级类型的转换
        /// </summary>
        public static List<N> SubTypeToParentType<T, N>(this List<T> objList) where T : N
        {
            // Capacity is preset to the source count; each element is added through the implicit
            // conversion the T : N constraint allows.
            List<N> outList = new List<N>(objList.Count);
            foreach (T t in objList) outList.Add(t);

            return outList;
        }

        /// <summary>
        /// 合并两个IRCDBase类型的集合
        /// </summary>
        public static IEnumerable<IRCDBase> GetFavoriteListUnion(this IEnumerable<IRCDBase> favoriteList1, IEnumerable<IRCDBase> favoriteList2)
        {
            var l1 = favoriteList1.Select(x => x.GetID());
            var l2 = favoriteList2.Select(x => x.GetID());
            // Example: list1 IDs {1,2}, list2 IDs {2,3,3} gives {3}, and both list2 items with ID
            // 3 are appended.
            var l12Different = l2.Except(l1);
            var returnValue = favoriteList1.Concat(favoriteList2.Where(x => l12Different.Contains(x.GetID())));
            return returnValue;
        }

        /// <summary>
        /// 合并两个InfoComment类型的集合
        /// </summary>        
        public static IEnumerable<InfoComment> GetCommentListUnion(this IEnumerable<InfoComment> favoriteList1, IEnumerable<InfoComment> favoriteList2)
        {
            var l1 = favoriteList1.Select(x => x.InfoCommentID);
            var l2 = favoriteList2.Select(x => x.InfoCommentID);
            var l12Different = l2.Except(l1);
            // Same rule as the favorite merge, keyed by InfoCommentID.
            var returnValue = favoriteList1.Concat(favoriteList2.Where(x => l12Different.Contains(x.InfoCommentID)));
            return returnValue;
        }
    }
}
