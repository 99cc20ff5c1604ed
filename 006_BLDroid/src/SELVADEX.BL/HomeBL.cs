/*
 * Declares an empty business-logic class derived from BLBase, with only a parameterless
 * constructor.
 */
using System.Net.Http;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class HomeBL : BLBase
    {
        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public HomeBL()
            : base()
        { 
        }

        #endregion
    }
}
