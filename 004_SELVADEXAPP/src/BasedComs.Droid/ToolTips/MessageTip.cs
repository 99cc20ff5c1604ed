/*
 * Provides the shared view-building steps for MsgDialog, MsgPopup and MsgToast. A subclass calls
 * one of the three Create…Layout methods, fills in text (and the icon via SetIcon), then places
 * contentView in its own container. Each Create call inflates a fresh view and overwrites
 * contentView and text. Fields that the chosen layout does not set, icon or progress, keep the
 * values from earlier calls or stay null.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.App;
using Android.Support.V4.App;
using Android.Support.V4.View;

namespace BasedComs.Droid.ToolTips
{
    public abstract class MessageTip
    {
        protected Context context;

        protected View contentView;
        protected ProgressBar progress;
        protected ImageView icon;
        protected TextView text;
        protected RelativeLayout promptRoot;

        protected MessageTip(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Sizes the box to half the screen width. On a 1080 px wide screen it is 540 px wide,
        /// wraps its height and sits centred in the full-size root.
        /// </summary>
        protected void CreateIconLayout()
        {
            contentView = LayoutInflater.From(context).Inflate(Resource.Layout.ToolTip_Icon, null);
            promptRoot = contentView.FindViewById<RelativeLayout>(Resource.Id.promptRoot);

            var param = new RelativeLayout.LayoutParams(context.Resources.DisplayMetrics.WidthPixels / 2, ViewGroup.LayoutParams.WrapContent);
            param.AddRule(LayoutRules.CenterInParent);
            promptRoot.LayoutParameters = param;

            icon = contentView.FindViewById<ImageView>(Resource.Id.icon);
            text = contentView.FindViewById<TextView>(Resource.Id.text);
        }

        /// <summary>
        /// Uses the same half-width, centred sizing as the icon layout, with a progress bar in
        /// place of the icon.
        /// </summary>
        protected void CreateProgressLayout()
        {
            contentView = LayoutInflater.From(context).Inflate(Resource.Layout.ToolTip_Progress, null);
            promptRoot = contentView.FindViewById<RelativeLayout>(Resource.Id.promptRoot);

            var param = new RelativeLayout.LayoutParams(context.Resources.DisplayMetrics.WidthPixels / 2, ViewGroup.LayoutParams.WrapContent);
            param.AddRule(LayoutRules.CenterInParent);
            promptRoot.LayoutParameters = param;

            progress = contentView.FindViewById<ProgressBar>(Resource.Id.progress);
            text = contentView.FindViewById<TextView>(Resource.Id.text);
        }

        /// <summary>
        /// Has no sizing rule, so the text view takes its size from the layout alone.
        /// </summary>
        protected void CreateTextLayout()
        {
            contentView = LayoutInflater.From(context).Inflate(Resource.Layout.ToolTip_Text, null);
            text = contentView.FindViewById<TextView>(Resource.Id.text);
        }

        /// <summary>
        /// Needs CreateIconLayout first, because icon is only assigned there. A type with no
        /// matching case leaves the id at 0, and SetBackgroundResource(0) clears the background.
        /// </summary>
        protected void SetIcon(MessageType type)
        {
            int iconResourse = 0;
            switch (type)
            {
                case MessageType.Error:
                    iconResourse = Resource.Drawable.CourseCompleteFail;
                    break;
                case MessageType.OK:
                    iconResourse = Resource.Drawable.ToolTip_Ok;
                    break;
                case MessageType.Succ:
                    iconResourse = Resource.Drawable.CourseCompleteSucc;
                    break;
                case MessageType.Info:
                    iconResourse = Resource.Drawable.ToolTip_Info;
                    break;
            }
            icon.SetBackgroundResource(iconResourse);
        }

        /// <summary>
        /// Works only after a layout has been created. It can change the text of a tooltip that is
        /// already showing.
        /// </summary>
        public void SetMsg(string msg)
        {
            text.Text = msg;
        }
    }
}
