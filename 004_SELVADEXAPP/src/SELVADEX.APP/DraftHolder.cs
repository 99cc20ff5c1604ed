/*
 * Row holder for draft rows; adds the send-state tag text view.
 */
using Android.Widget;

namespace SELVADEX.APP
{
    public class DraftHolder : RCDBaseHolder
    {
        public TextView TagText { get; set; }
    }
}
