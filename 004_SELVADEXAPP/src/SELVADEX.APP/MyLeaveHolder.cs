/*
 * Row holder for comment rows, adding a view for the commented item's text.
 */
using Android.Widget;

namespace SELVADEX.APP
{
    public class MyLeaveHolder : RCDBaseHolder
    {
        /// <summary>
        /// 资讯内容
        /// </summary>
        public LinkFixedTextView InfoContent { get; set; }
    }
}
