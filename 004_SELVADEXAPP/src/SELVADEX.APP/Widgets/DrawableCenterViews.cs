/*
 * Provides TextView, Button, RadioButton and CheckBox subclasses that draw a left compound
 * drawable and the text centered together, plus the footer and header views of a pull-to-load
 * list. The four centered controls share one OnDraw rule: add the text width, the left drawable's
 * intrinsic width and the drawable padding, then translate the canvas by half the spare width
 * before the base class draws. The footer and header keep their own state constants and swap the
 * hint text, arrow and progress bar by state. Each also exposes a height or margin setter for its
 * owner to drive.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Views.Animations;
using Android.Graphics;
using Android.Runtime;
using Android.Hardware;
using Android.App;
using Android.Content.Res;
using Android.Media;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{ 
    /// <summary>
    /// Drawable center text view.
    /// </summary>
    public class DrawableCenterTextView : TextView
    {
        public DrawableCenterTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public DrawableCenterTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public DrawableCenterTextView(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Centers the left drawable plus the text by moving the canvas; with no left drawable the
        /// base drawing is unchanged.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            /** 注：getCompoundDrawables()获得是一个数组，数组0,1,2,3，对应着左,上,右,下这4个位置的图片，如果没有就为null*/ 
            // Get the drawables
            Android.Graphics.Drawables.Drawable[] drawables = GetCompoundDrawables();

            // Index 0 is the left drawable; top, right and bottom drawables play no part in the
            // width calculation.
            if (drawables != null)
            {
                Android.Graphics.Drawables.Drawable leftDrawable = drawables[0]; // get left drawable

                if (leftDrawable != null)
                {
                    float textWidth = Paint.MeasureText(this.Text.ToString()); // get text width
                    int drawablepadding = this.CompoundDrawablePadding; // get the actually padding
                    int drawablewidth = 0;
                    drawablewidth = leftDrawable.IntrinsicWidth;
                    // Worked example: a 300 px wide view with 100 px of text, a 40 px drawable and
                    // 10 px of padding gives a body of 150 px and a shift of (300 - 150) / 2 = 75
                    // px.
                    float bodyWidth = textWidth + drawablewidth + drawablepadding;
                    // The translation applies to everything the base class draws next, on top of
                    // where it would otherwise place the content; if the body is wider than the
                    // view, the shift is negative.
                    canvas.Translate((Width - bodyWidth) / 2, 0); // 控件内中心布局
                }
            }

            base.OnDraw(canvas);
        }
    }

    /// <summary>
    /// Drawable center button.
    /// </summary>
    public class DrawableCenterButton : Button
    {
        public DrawableCenterButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public DrawableCenterButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public DrawableCenterButton(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Applies the same centering rule as DrawableCenterTextView to a Button.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            /** 注：getCompoundDrawables()获得是一个数组，数组0,1,2,3，对应着左,上,右,下这4个位置的图片，如果没有就为null*/ 
            // Get the drawables
            Android.Graphics.Drawables.Drawable[] drawables = GetCompoundDrawables();

            if (drawables != null)
            {
                Android.Graphics.Drawables.Drawable leftDrawable = drawables[0]; // get left drawable

                if (leftDrawable != null)
                {
                    float textWidth = Paint.MeasureText(this.Text.ToString()); // get text width
                    int drawablepadding = this.CompoundDrawablePadding; // get the actually padding
                    int drawablewidth = 0;
                    drawablewidth = leftDrawable.IntrinsicWidth;
                    // Paint measures the whole text as one run, so multi-line text is counted by
                    // its full unwrapped width.
                    float bodyWidth = textWidth + drawablewidth + drawablepadding;
                    canvas.Translate((Width - bodyWidth) / 2, 0); // 控件内中心布局
                }
            }

            base.OnDraw(canvas);
        }
    }

    public class LeftDrawableCenterRadioButton : RadioButton
    {
        public LeftDrawableCenterRadioButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public LeftDrawableCenterRadioButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public LeftDrawableCenterRadioButton(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Applies the same centering rule to a RadioButton; only the left compound drawable is
        /// counted in the body width.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            /** 注：getCompoundDrawables()获得是一个数组，数组0,1,2,3，对应着左,上,右,下这4个位置的图片，如果没有就为null*/ 
            // Get the drawables
            Android.Graphics.Drawables.Drawable[] drawables = GetCompoundDrawables();

            if (drawables != null)
            {
                Android.Graphics.Drawables.Drawable leftDrawable = drawables[0]; // get left drawable

                if (leftDrawable != null)
                {
                    float textWidth = Paint.MeasureText(this.Text.ToString()); // get text width
                    int drawablepadding = this.CompoundDrawablePadding; // get the actually padding
                    int drawablewidth = 0;
                    drawablewidth = leftDrawable.IntrinsicWidth;
                    float bodyWidth = textWidth + drawablewidth + drawablepadding;
                    canvas.Translate((Width - bodyWidth) / 2, 0); // 控件内中心布局
                }
            }

            base.OnDraw(canvas);
        }
    }

    public class LeftDrawableCenterCheckBox : CheckBox
    {
        public LeftDrawableCenterCheckBox(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public LeftDrawableCenterCheckBox(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public LeftDrawableCenterCheckBox(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Applies the same centering rule to a CheckBox; with no left compound drawable it draws
        /// exactly as the base CheckBox does.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            /** 注：getCompoundDrawables()获得是一个数组，数组0,1,2,3，对应着左,上,右,下这4个位置的图片，如果没有就为null*/ 
            // Get the drawables
            Android.Graphics.Drawables.Drawable[] drawables = GetCompoundDrawables();

            if (drawables != null)
            {
                Android.Graphics.Drawables.Drawable leftDrawable = drawables[0]; // get left drawable

                if (leftDrawable != null)
                {
                    float textWidth = Paint.MeasureText(this.Text.ToString()); // get text width
                    int drawablepadding = this.CompoundDrawablePadding; // get the actually padding
                    int drawablewidth = 0;
                    drawablewidth = leftDrawable.IntrinsicWidth;
                    float bodyWidth = textWidth + drawablewidth + drawablepadding;
                    canvas.Translate((Width - bodyWidth) / 2, 0); // 控件内中心布局
                }
            }
            base.OnDraw(canvas);
        }
    }



    /**
 * Footer
 * 
 * 上拉加载控件的下半部显示的控件，主要用于显示加载状态和提示
 */
    public class DropDownListViewFooter : LinearLayout
    {
        /// <summary>
        /// These are the state codes passed to SetState; any value other than StateReady or
        /// StateLoading is handled as StateNormal.
        /// </summary>
        public const int StateNormal = 0;
        public const int StateReady = 1;
        public const int StateLoading = 2;
        private View _mContentView;
        private View _mProgressBar;
        private TextView _mHintView;
        /// <summary>
        /// These hint strings are loaded from resources at construction; SetBottomTipStr can
        /// replace the default one later.
        /// </summary>
        private String _footerDefaultText;
        private String _footerReleaseText;
        private String _footerNoMoreText;

        public DropDownListViewFooter(Context context) : base(context)
        {
            Init (context);

        }

        public DropDownListViewFooter(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init (context);

        }

        private void Init(Context context){
            InitView (context);
            InitDefaultString (context);
        }

        private void InitView(Context context)
        {

            // Inflates without a parent, then adds the view and sets its match-parent width and
            // wrap-content height explicitly.
            var view = LayoutInflater.From(context).Inflate(
					Resource.Layout.ListFooterLayout, null);
            this.AddView(view);
            view.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // The content view is the one whose height and bottom margin Hide, Show and
            // SetBottomMargin change.
            _mContentView = view.FindViewById(Resource.Id.listview_footer_content);
            _mProgressBar = view.FindViewById(Resource.Id.listview_footer_progressbar);
            _mHintView = (TextView) view.FindViewById(Resource.Id.listview_footer_hint_textview);
        }
        private void InitDefaultString(Context context){
            this._footerDefaultText = context.GetString(Resource.String.pull_to_refresh_footer_pull_label);
            this._footerReleaseText = context.GetString(Resource.String.pull_to_refresh_footer_release_label);
            this._footerNoMoreText = context.GetString(Resource.String.pull_to_refresh_footer_release_no_more);

        }
       
        /// <summary>
        /// Chooses one of three looks: Ready shows the release hint, Loading hides the hint and
        /// shows the progress bar, and Normal shows either the no-more text or the default text
        /// depending on isShowFooterWhenNoMore.
        /// </summary>
        public void SetState(int state, bool isShowFooterWhenNoMore = false) {
            switch (state) {
                case StateReady:
                    this.Ready();
                    break;
                case StateLoading:
                    this.Loading();
                    break;
                case StateNormal:
                default:
                    this.Normal(isShowFooterWhenNoMore = isShowFooterWhenNoMore);
                    break;
            }
        }

        //状态为正常
        private void Normal(bool isShowFooterWhenNoMore = false) {
            _mHintView.Visibility = ViewStates.Visible;
            // For example, SetState(StateNormal, true) shows the no-more string, and
            // SetState(StateNormal) shows the default string.
            _mHintView.Text = isShowFooterWhenNoMore == true ? _footerNoMoreText : _footerDefaultText;
            _mProgressBar.Visibility = ViewStates.Invisible;
        }
        //状态为准备刷新
        private void Ready() {
            _mHintView.Visibility = ViewStates.Visible;
            _mHintView.Text = _footerReleaseText;
            _mProgressBar.Visibility = ViewStates.Invisible;

        }
        //状态为正在刷新
        private void Loading() {
            // The hint is made invisible rather than gone, so it keeps its layout space while
            // loading.
            _mHintView.Visibility = ViewStates.Invisible;
            _mProgressBar.Visibility = ViewStates.Visible;

        }
        public void SetBottomMargin(int height) {
            // Negative heights are ignored and leave the margin as it was.
            if (height < 0) return ;
            // The params are changed and then reassigned, so the view picks up the new margin on
            // its next layout pass.
            LinearLayout.LayoutParams lp = (LinearLayout.LayoutParams)_mContentView.LayoutParameters;
            lp.BottomMargin = height;
            _mContentView.LayoutParameters = lp;
        }

        public int GetBottomMargin() {
            LinearLayout.LayoutParams lp = (LinearLayout.LayoutParams)_mContentView.LayoutParameters;
            return lp.BottomMargin;

        }
        //拉取完毕，显示就没有更多了
        public void ShowNoMoreString(){
            // Changes only the hint text, not the state or the visibility of the hint or progress
            // bar.
            _mHintView.Text = _footerNoMoreText;
        }
        public void ShowFooterDefalutString(){
            _mHintView.Text = _footerDefaultText;
        }
        public void SetBottomTipStr(string s){
            // Replaces only the stored default text; the hint view shows it on the next Normal
            // state or ShowFooterDefalutString call.
            _footerDefaultText = s;
        }

        public void Hide() {
            LinearLayout.LayoutParams lp = (LinearLayout.LayoutParams)_mContentView.LayoutParameters;
            // A zero height collapses the content while the footer itself stays in place; Show
            // restores wrap-content height.
            lp.Height = 0;
            _mContentView.LayoutParameters = lp;
        }

        public void Show() {
            LinearLayout.LayoutParams lp = (LinearLayout.LayoutParams)_mContentView.LayoutParameters;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            _mContentView.LayoutParameters = lp;
        }

    }

    /**
	 * Header
	 * 
	 * 下拉刷新控件顶部显示的控件，主要用于显示刷新状态和提示
	 */
    public class DropDownListViewHeader : LinearLayout
    {
        /// <summary>
        /// Arrow rotation time in milliseconds, used by both rotate animations.
        /// </summary>
        private const int RotateAnimDuration = 180;

        public const int StateNormal = 0;
        public const int StateReady = 1;
        public const int StateRefreshing = 2;
        private LinearLayout _mContainer;
        private ImageView _mArrowImageView;

        private ProgressBar _mProgressBar;
        private TextView _mHintTextView;
        /// <summary>
        /// The last state applied, which SetState compares against to pick the arrow animation; it
        /// starts as StateNormal.
        /// </summary>
        private int _mCurState = StateNormal;

        private Animation _mRotateUpAnim;
        private Animation _mRotateDownAnim;
        private string _mHeaderDefaultString;
        private string _mHeaderReleaseString;
        private string _mHeaderRefreshing;

        public DropDownListViewHeader(Context context):base(context)
        {
            InitView (context);
            InitHeaderStrings (context);

        }

        public DropDownListViewHeader(Context context, IAttributeSet attrs):base(context,attrs)
        {
            InitView (context);
            InitHeaderStrings (context);

        }

        private void InitView(Context context){
            // The container starts at height 0, so the header stays collapsed until
            // SetVisiableHeight grows it.
            LayoutParams lp = new LayoutParams(LayoutParams.FillParent, 0);
            this._mContainer = (LinearLayout) LayoutInflater.From(context).Inflate(Resource.Layout.ListHeaderLayout, null);
            AddView(_mContainer, lp);
            // Bottom gravity places the container at the bottom edge of the header.
            SetGravity(GravityFlags.Bottom);

            // These lookups run on this view and find the views inside the container that was just
            // added as a child.
            _mArrowImageView = (ImageView)FindViewById(Resource.Id.drop_down_list_header_arrow);
            _mHintTextView = (TextView )FindViewById(Resource.Id.drop_down_list_header_hint_text_view);
            _mProgressBar = (ProgressBar) FindViewById(Resource.Id.list_header_progressbar);

            // Rotates the arrow from 0 to -180 degrees around its center; FillAfter keeps the end
            // angle once the animation finishes, and the down animation turns it back.
            _mRotateUpAnim = new RotateAnimation(0.0f, -180.0f,
                Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            _mRotateUpAnim.Duration = (RotateAnimDuration);
            _mRotateUpAnim.FillAfter = (true);
            _mRotateDownAnim= new RotateAnimation( -180.0f,0.0f,
                 Dimension.RelativeToSelf,0.5f, Dimension.RelativeToSelf,0.5f);
            _mRotateDownAnim.Duration = RotateAnimDuration;
            _mRotateDownAnim.FillAfter = true;

        }

        private void InitHeaderStrings(Context context){
            this._mHeaderDefaultString = (string) context.GetString(Resource.String.listview_header_hint_normal);
				this._mHeaderReleaseString = (string) context.GetString(Resource.String.listview_header_hint_ready);
            this._mHeaderRefreshing = (string) context.GetString (Resource.String.listview_header_hint_refreshing);
        }

        /// <summary>
        /// Returns at once if the state is unchanged, so repeated calls with the same state do not
        /// restart animations or reset the text.
        /// </summary>
        public void SetState(int state) {
            if (state == _mCurState)
                return;
            // Refreshing swaps the arrow for the progress bar; every other state shows the arrow
            // and hides the progress bar.
            if (state == StateRefreshing) {	// 显示进度
                _mArrowImageView.ClearAnimation();
                _mArrowImageView.Visibility = ViewStates.Invisible;     
                _mProgressBar.Visibility = ViewStates.Visible;
            }
            else {	// 显示箭头图片
                _mArrowImageView.Visibility = ViewStates.Visible;
                _mProgressBar.Visibility = ViewStates.Invisible;
            }

            switch (state){
                case StateNormal:
                    // Going from Ready back to Normal rotates the arrow down again; coming from
                    // Refreshing only clears the animation, since the arrow was hidden.
                    if(_mCurState == StateReady){
                        _mArrowImageView.StartAnimation(_mRotateDownAnim);
                    }
                    if(_mCurState == StateRefreshing){
                        _mArrowImageView.ClearAnimation();
                    }
                    _mHintTextView.Text = _mHeaderDefaultString;
                    break;
                case StateReady:
                    // Ready clears any animation before rotating the arrow up, then sets the
                    // release hint.
                    if(_mCurState != StateReady){
                        _mArrowImageView.ClearAnimation();
                        _mArrowImageView.StartAnimation(_mRotateUpAnim);					
                        _mHintTextView.Text = _mHeaderReleaseString;	
                    }
                    break;
                case StateRefreshing:										
                    _mHintTextView.Text = _mHeaderRefreshing;
                    break;
                default:
                    break;
            }

            // The state is stored last so the switch above can still see the previous state.
            _mCurState = state;
        }

        public void SetVisiableHeight(int height) {
            // Negative heights are clamped to 0, so -15 gives a fully collapsed header.
            if (height < 0)
                height = 0;
            LinearLayout.LayoutParams lp = (LinearLayout.LayoutParams) _mContainer.LayoutParameters;
            lp.Height = height;
            _mContainer.LayoutParameters = (lp);
        }

        public int GetVisiableHeight() {
            // Returns the container's laid-out height, which can differ from the value just set
            // until the next layout pass.
            return _mContainer.Height;
        }
    }
}
