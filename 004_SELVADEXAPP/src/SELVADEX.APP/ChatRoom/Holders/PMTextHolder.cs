/*
 * Shows a plain text message. The constructor inflates the text layout and caches its single
 * TextView. SetValue runs the message description through EmojiTools.TransEmoji, shows the
 * formatted result, and reports any binding error as a toast.
 */
using JG.AppCore;
using Android.Content;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    public class PMTextHolder : PMSubHolder
    {
        TextView ContentText { get; set; }

        private View _view;

        public override View View
        {
            get { return _view; }
            set { _view = value; }
        }

        public PMTextHolder(Context context, PMHolderType type)
        {
            var flater = LayoutInflater.From(context);
            _view = flater.Inflate(Resource.Layout.pm_listview_item_textcontent, null);
            this.FindViews(_view, type);
        }

        public override void SetValue(PM pm)
        {
            try
            {
                base.SetValue(pm);
                // When PMContent is null the TextView is left unchanged.
                if (pm.PMContent != null)
                {
                    ContentText.TextFormatted = EmojiTools.TransEmoji(ContentText.Context,
                        pm.PMContent.Desc);
                }
            }
            catch(System.Exception ex)
            {
                // ContentText is already set because the constructor calls FindViews, so its
                // Context is available for the toast.
                MsgToast.Builder(ContentText.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        public override void FindViews(View parent, PMHolderType type)
        {
            ContentText = parent.FindViewById<TextView>(Resource.Id.text_content);
        }

        public override ContentType GetSubType()
        {
            return ContentType.Content;//text
        }
    }
}
