/*
 * Shows an ad banner inside a host layout and opens an ad's link in the in-app browser when it is
 * tapped. A caller gets an instance from Build with a container view id, sets the ad with SetData,
 * may replace the banner view or the tap handling through the chained setters, and then calls one
 * of the Show methods. Each Show method inserts the banner view into the container and sets
 * isShowing, and Hide removes it and clears the flag. Tapping the container, the close button or
 * the static AdsClickHandler each pass the ad to ADBL's HasShow after opening or closing it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    /// <summary>
    /// 顶部通知bar
    /// </summary>
    public class AdsHeadOverlay
    {
        /// <summary>
        /// Host activity: it supplies the layout inflater, the container view and the context for
        /// network checks and toasts.
        /// </summary>
        protected Activity activity;
        /// <summary>
        /// Container found by the resource id passed to Build; the banner view is added to it and
        /// removed from it, and it receives the tap handler.
        /// </summary>
        private ViewGroup viewGroup;
        /// <summary>
        /// Stored by SetCancelableOnTouch; no code in this class reads it.
        /// </summary>
        private bool cancelableOnTouch;
        /// <summary>
        /// True between a Show call and the next Hide. Show and ShowDuration use it to remove a
        /// previous banner before adding it again.
        /// </summary>
        private bool isShowing;
        /// <summary>
        /// Opens the ad's URL only when it is non-empty. Before that it reports a click event whose
        /// name is the title cut to 30 characters and whose area is the current user's region name.
        /// </summary>
        public static void OpenAds(Context context, ADPageContent content)
        {
            var adUrl = content.ADUrl;
            if (!string.IsNullOrEmpty(adUrl))
            {
                // Caps the title for the event value: a 45-character title gives length 30 and
                // Substring(0, 30), and a null title becomes "" with length 0.
                var length = System.Math.Min((content.Title ?? "").Length, 30);
                AppUtil.PostMTAKVEvent(context,(long)PMMTAKVEventKey.StartPageDetailClick, new string[] { "name", "area" }
                    , new[] { (content.Title ?? "").Substring(0,length), AppData.Main.CurrUser.RegionName });
                // The access token is added only when the marker is found at an index above zero.
                // "?" or "&" is chosen so the token joins an existing query string: a URL like
                // page?UrlNeedToken=1 already has "?" and so gets "&AccessToken=...".
                if (adUrl.IndexOf("UrlNeedToken=1") > 0)
                {
                    if (adUrl.Contains("?"))
                    {
                        adUrl = adUrl + "&AccessToken=" + AppData.Main.UserToken.Token;
                    }
                    else
                    {
                        adUrl = adUrl + "?AccessToken=" + AppData.Main.UserToken.Token;
                    }
                }
                IntentUtil.RunToInnerBrowser(context, adUrl, "1", "0");
            }
        }

        /// <summary>
        /// Static tap entry for callers that have no overlay instance. It does nothing for a null
        /// ad or an empty URL, and when offline it shows a short no-network toast instead of
        /// opening anything.
        /// </summary>
        public static void AdsClickHandler(Context context, AdContent adcontent)
        {
            if (adcontent!=null && !string.IsNullOrEmpty(adcontent.ADContent.ADUrl))
            {
                if (CommonUtils.PhoneIsOnLine(context))
                {
                    AdsHeadOverlay.OpenAds(context, adcontent.ADContent);
                    if (context != null)
                    {
                        SELVADEX.BL.ADBL.GetInstance().HasShow(adcontent);
                    }
                }
                else
                {
                    MsgToast.ShowToast(context, "当前无网络连接，请检查您的网路！", ToastLength.Short);
                }
            }
        }

        /// <summary>
        /// Private, so instances come only from Build. Throws if the id does not resolve to a
        /// ViewGroup in the activity's current layout.
        /// </summary>
        private AdsHeadOverlay(Activity activity, int viewGroupResId)
        {
            this.activity = activity;
            this.viewGroup = this.activity.FindViewById<ViewGroup>(viewGroupResId);
            // Removing before adding leaves at most one subscription of this instance's handler on
            // the container.
            this.viewGroup.Click -= new System.EventHandler(viewGroup_Click);
            this.viewGroup.Click += new System.EventHandler(viewGroup_Click);
        }

        /// <summary>
        /// A listener set with SetOnClickListener takes priority and receives the container view.
        /// Otherwise the ad opens only when online, and the banner is then marked shown and hidden.
        /// When offline the banner stays up and a toast appears.
        /// </summary>
        void viewGroup_Click(object sender, System.EventArgs e)
        {
            if (listener != null)
            {
                listener.OnClick(viewGroup);
            }
            else if (content != null && !string.IsNullOrEmpty(content.ADContent.ADUrl))
            {
                if (CommonUtils.PhoneIsOnLine(activity))
                {
                    AdsHeadOverlay.OpenAds(activity, content.ADContent);
                    if (content != null)
                    {
                        SELVADEX.BL.ADBL.GetInstance().HasShow(content);
                    }
                    Hide();
                }
                else
                {
                    MsgToast.ShowToast(activity, "当前无网络连接，请检查您的网路！", ToastLength.Short);
                }
                
            }
        }

        public static AdsHeadOverlay Build(Activity activity,int viewGroupResId)
        {
            return new AdsHeadOverlay(activity, viewGroupResId);
        }
        /// <summary>
        /// Tap handling set with SetOnClickListener; when it is set, viewGroup_Click skips the
        /// built-in open-ad behaviour.
        /// </summary>
        private View.IOnClickListener listener;
        private View notifyView;
        private ImageView icon;
        private ImageButton rightImg;
        private TextView text;
        private AdContent content;

        /// <summary>
        /// Builds the default banner. It inflates with a null root, so the layout's own root params
        /// are dropped, and the Show methods supply FillParent by WrapContent instead.
        /// </summary>
        protected void InitialDetaultContentView()
        {
            this.notifyView = this.activity.LayoutInflater.Inflate(Resource.Layout.notify_ads, null);
            // Alpha runs from 0 to 255, so 245 keeps the background about 96% opaque.
            this.notifyView.Background.SetAlpha(245);//背景半透明
            this.icon = this.notifyView.FindViewById<ImageView>(Resource.Id.notify_ads_icon);
            rightImg = this.notifyView.FindViewById<ImageButton>(Resource.Id.notify_ads_close);
            rightImg.Click -= new System.EventHandler(rightImg_Click);
            rightImg.Click += new System.EventHandler(rightImg_Click);
            this.text = this.notifyView.FindViewById<TextView>(Resource.Id.notify_ads_text);
        }

        /// <summary>
        /// The close button counts as the ad having been seen: it passes the ad to HasShow before
        /// hiding.
        /// </summary>
        void rightImg_Click(object sender, System.EventArgs e)
        {
            if (content != null)
            {
                SELVADEX.BL.ADBL.GetInstance().HasShow(content);
            }
            Hide();
        }

        /// <summary>
        /// 通知上显示的View
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public AdsHeadOverlay SetContentView(View view)
        {
            // Replaces the default banner, so InitialDetaultContentView is skipped. The text field
            // is then filled only if an earlier call created the default view.
            this.notifyView = view;
            return this;
        }

        /// <summary>
        /// 通知上显示的View
        /// </summary>
        /// <param name="resId"></param>
        /// <returns></returns>
        public AdsHeadOverlay SetContentView(int resId)
        {
            this.notifyView = this.activity.LayoutInflater.Inflate(resId, null);
            return this;
        }

        /// <summary>
        /// 绑定数据 用在默认显示内容的View父
        /// </summary>
        /// <param name="content"></param>
        public AdsHeadOverlay SetData(AdContent content)
        {
            // Must be called before any Show method, because SetValue reads the title from this
            // object's ADContent with no null check.
            this.content = content;
            return this;
        }

        /// <summary>
        /// 点击通知的事件监听
        /// </summary>
        /// <param name="listener"></param>
        /// <returns></returns>
        public AdsHeadOverlay SetOnClickListener(View.IOnClickListener listener)
        {
            this.listener = listener;
            return this;
        }

        /// <summary>
        /// 点击通知后关闭
        /// </summary>
        /// <param name="cancelable"></param>
        /// <returns></returns>
        public AdsHeadOverlay SetCancelableOnTouch(bool cancelable)
        {
            this.cancelableOnTouch = cancelable;
            return this;
        }

        /// <summary>
        /// 显示通知
        /// </summary>
        public void Show()
        {
            // An Android view that already has a parent cannot be added again, so a banner that is
            // showing is removed first.
            if (isShowing)
            {
                Hide();
            }
            if (this.notifyView == null)
            {
                InitialDetaultContentView();//如果不传自定义view，则创建创建一个默认的
            }
            SetValue();
            ViewGroup.LayoutParams lpv = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent,
                ViewGroup.LayoutParams.WrapContent);
                this.viewGroup.AddView(this.notifyView, lpv);
                this.isShowing = true;
        }

        private void SetValue()
        {
                // Writes the ad title into the default banner's text view, and writes an empty
                // string when the title is null.
                this.text.Text = content.ADContent.Title ?? "";
        }

        /// <summary>
        /// 显示通知,指定时间后关闭
        /// </summary>
        /// <param name="timeMils">Notify消失时间</param>
        public void ShowDuration(long timeMils)
        {
            // Does the same as Show and then queues a Hide on a Handler tied to the calling
            // thread's looper. If the banner was already hidden when the delay ends, that Hide
            // does nothing because of the isShowing check.
            if (isShowing)
            {
                Hide();
            }
            if (this.notifyView == null)
            {
                InitialDetaultContentView();//如果不传自定义view，则创建创建一个默认的
            }
            SetValue();
            ViewGroup.LayoutParams lpv = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent,
                ViewGroup.LayoutParams.WrapContent);
            this.viewGroup.AddView(this.notifyView, lpv);
            this.isShowing = true;

            // Needs a thread with a looper, normally the UI thread.
            Handler handler = new Handler();
            handler.PostDelayed(() =>
            {
                Hide();
            }, timeMils);
        }

        /// <summary>
        /// Clears every child of the container, not only this banner, instead of calling Hide. The
        /// container then slides in.
        /// </summary>
        public void ShowWithAnim()
        {
            viewGroup.RemoveAllViews();
            if (this.notifyView == null)
            {
                InitialDetaultContentView();//如果不传自定义view，则创建创建一个默认的
            }
            SetValue();
            ViewGroup.LayoutParams lpv = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent,
               ViewGroup.LayoutParams.WrapContent);
            this.viewGroup.AddView(this.notifyView, lpv);
            this.isShowing = true;
            this.StartAnimation(this.notifyView);
        }

        /// <summary>
        /// 隐藏当前通知
        /// </summary>
        public void Hide()
        {
            // Repeated calls are harmless, since only the first call after a show removes the
            // view.
            if (this.isShowing)
            {
                if (this.notifyView != null && this.viewGroup != null)
                {
                    this.viewGroup.RemoveView(this.notifyView);
                }
                this.isShowing = false;
            }
        }

        /// <summary>
        /// 开启动画
        /// </summary>
        /// <param name="view"></param>
        public void StartAnimation(View view)
        {
            // Slides the whole container from 40 dp above its place down to its place over 1.5 s
            // with easing in and out. FillAfter keeps it at the end position, and the view
            // argument is not used.
            int height = CommonUtils.Dip2Px(this.activity.ApplicationContext, 40);
            TranslateAnimation translateAnimation = new TranslateAnimation(0, 0, -height, 0);
            translateAnimation.FillAfter = true;
            translateAnimation.Duration = 1500;
            translateAnimation.Interpolator = new AccelerateDecelerateInterpolator();

            this.viewGroup.StartAnimation(translateAnimation);
        }
    }
}
