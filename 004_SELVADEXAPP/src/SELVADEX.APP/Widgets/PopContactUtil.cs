/*
 * Builds a popup holding a list that slides down into view when shown and slides back up before
 * the popup closes. PopContactUtil inflates view_list_contact once in InitContactPop, wraps it in
 * a ContactPopWindow, and exposes that window and its ListView. It also offers setters for the
 * backgrounds of the list and of the outer layout. ContactPopWindow keeps the list invisible until
 * its show animation ends, reveals the container halfway through showing, and defers the real
 * dismissal until the hide animation ends. InitContactPop must run before the style setters, which
 * do nothing while their views are null.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;

namespace SELVADEX.APP
{
    /// <summary>
    /// PopWindow 评论左侧回复结果列表
    /// </summary>
    public class PopContactUtil
    {
        private Context context;

        public PopContactUtil(Context context)
        {
            this.context = context;
            
        }

        /// <summary>
        /// PopWindow  的Instance
        /// </summary>
        public ContactPopWindow halfPop { get; private set; }

        /// <summary>
        /// PopWindow 中的ListView
        /// </summary>
        public ListView halfList { get;private set; }




        /// <summary>
        /// 初始化评论回复列表
        /// </summary>
        public void InitContactPop(int listWidht=-1,int popWidth=-1,int popHeight=-1,int listHeight=-2,LayoutRules rules= LayoutRules.AlignParentRight)
        {
            // Later calls do nothing, so the sizes and alignment passed on the first call stay in
            // effect.
            if (halfPop == null)
            {
                //PopWindow 中只嵌套了一层布局 ，用一个PopList
                View view = LayoutInflater.From(context).Inflate(Resource.Layout.view_list_contact, null);

                // Sizes follow Android conventions, -1 match parent and -2 wrap content; the
                // defaults give a full-size popup with a full-width list that wraps its height.
                halfPop = new ContactPopWindow(view, popWidth, popHeight, true, listWidht,listHeight);

                halfList = halfPop.PopList;

                halfPop.SetBackgroundDrawable(context.Resources.GetDrawable(global::Android.Resource.Color.Transparent));

                halfLayout = view.FindViewById<RelativeLayout>(Resource.Id.half_layout);
                // The cast holds because ContactPopWindow gave the list fresh
                // RelativeLayout.LayoutParams; the rule is added to that same object,
                // right-aligned by default.
                RelativeLayout.LayoutParams parmas = (RelativeLayout.LayoutParams)halfList.LayoutParameters;

                parmas.AddRule(rules);
            }
        }

        #region ListView 样式

        /// <summary>
        /// 设置ListView  Background
        /// </summary>
        /// <param name="resId"></param>
        public void SetListBg(int resId)
        {
            // Each style setter silently returns before InitContactPop has created the view it
            // targets.
            if (halfList == null)
                return;

            halfList.SetBackgroundResource(resId);
        }

        public void SetListBg(Color color)
        {
            if (halfList == null)
                return;

            halfList.SetBackgroundColor(color);
        }

        public void SetListBg(Drawable drawable)
        {
            if (halfList == null)
                return;

            halfList.SetBackgroundDrawable(drawable);
        }
        #endregion

        #region _LayoutBackground Style

        /// <summary>
        /// Assigned in InitContactPop from the half_layout view; the three setters below act on it.
        /// </summary>
        public RelativeLayout halfLayout;
        /// <summary>
        /// 设置_LayoutBackground 背景图片资源
        /// </summary>
        /// <param name="resId"></param>
        public void SetHalfBgResId(int resId)
        {
            if (halfLayout == null)
                return;

            halfLayout.SetBackgroundResource(resId);
        }

        public void SetHalfBgColor(Color color)
        {
            if (halfLayout == null)
                return;

            halfLayout.SetBackgroundColor(color);
        }

        public void SetHalfBgDrawable(Drawable drawable)
        {
            if (halfLayout == null)
                return;

            halfLayout.SetBackgroundDrawable(drawable);
        }
        #endregion

    }


    /// <summary>
    /// A PopupWindow that animates its list in on show and out on dismiss, keeping the list and the
    /// container hidden outside those animations.
    /// </summary>
    public class ContactPopWindow:PopupWindow
    {
        public RelativeLayout container;
        public ListView PopList { get; private set; }

        

        /// <summary>
        /// Both animations are built once in the constructor and reused for every show and hide.
        /// </summary>
        Animation showAnim, hideAnim;
        private int showDuration = 400;
        private int hideDuration = 400;

        public ContactPopWindow(View contentView, int width, int height, bool focusable,int listWidht=-1,int listHeight=-2)
            : base(contentView, width, height, focusable)
        {
            container = contentView.FindViewById<RelativeLayout>(Resource.Id.contact_container);
            PopList = contentView.FindViewById<ListView>(Resource.Id.contact_rep_list);

            // The list starts invisible and is made visible only when showAnim ends.
            this.PopList.Visibility = ViewStates.Invisible;

            RelativeLayout.LayoutParams param=new RelativeLayout.LayoutParams(listWidht, listHeight);

            this.PopList.LayoutParameters = param;
            InitAnimation();
        }

       
        void InitAnimation()
        {
            // Offsets are fractions of the list's own height: Y goes from -1 (one full height
            // above) to 0, so the list slides down into place.
            showAnim = new TranslateAnimation(
                Dimension.RelativeToSelf,
                0,
                Dimension.RelativeToSelf,
                0,
                Dimension.RelativeToSelf,
                -1f,
                Dimension.RelativeToSelf,
                0);

            // The overshoot interpolator carries the list slightly past its final position before
            // it settles back.
            showAnim.Interpolator = new OvershootInterpolator();
            showAnim.Duration = showDuration;

            showAnim.AnimationEnd += showAnim_AnimationEnd;

            // The reverse move, Y from 0 to -1, slides the list up by its own height.
            hideAnim = new TranslateAnimation(
                Dimension.RelativeToSelf,
                0,
                Dimension.RelativeToSelf,
                0,
                Dimension.RelativeToSelf,
                 0,
                Dimension.RelativeToSelf,
                -1);

            // The anticipate interpolator first pulls the list slightly down before it moves up.
            hideAnim.Interpolator = new AnticipateInterpolator();
            hideAnim.Duration = hideDuration;

            hideAnim.AnimationEnd += hideAnim_AnimationEnd;
        }


        void showAnim_AnimationEnd(object sender, Android.Views.Animations.Animation.AnimationEndEventArgs e)
        {
            this.PopList.Visibility = ViewStates.Visible;
        }

        void hideAnim_AnimationEnd(object sender, Android.Views.Animations.Animation.AnimationEndEventArgs e)
        {
            container.Visibility = ViewStates.Invisible;
            // base.Dismiss is called here rather than in the override, so the popup stays open
            // until the hide animation completes.
            base.Dismiss();
        }

        public override void ShowAsDropDown(View anchor)
        {
            Update();

            base.ShowAsDropDown(anchor);

            PopList.StartAnimation(showAnim);

            // The container appears after half the show duration, 200 ms with the 400 ms default.
            new Handler().PostDelayed((System.Action)(() =>
            {
                container.Visibility = ViewStates.Visible;
            }), showDuration / 2);
        }

        public override void ShowAsDropDown(View anchor, int xoff, int yoff)
        {
            Update();
            base.ShowAsDropDown(anchor, xoff, yoff);

            this.PopList.StartAnimation(showAnim);


            new Handler().PostDelayed((System.Action)(() =>
            {

                this.container.Visibility = ViewStates.Visible;
            }), showDuration / 2);
        }
        public override void Dismiss()
        {
            // Dismiss only starts the hide animation and hides the list; the window itself closes
            // in hideAnim_AnimationEnd.
            this.PopList.StartAnimation(hideAnim);

            PopList.Visibility = ViewStates.Invisible;
        }
    }
}
