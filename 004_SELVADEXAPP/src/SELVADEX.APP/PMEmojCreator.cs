/*
 * Builds a paged emoji keyboard view. The constructor inflates the layout and sizes it from the
 * screen width. Init then pages the emoji list into grids inside a ViewPager, with a blank page at
 * each end, adds indicator dots and starts on the first real page. Init must run after
 * construction, and inside Init the pager pages must exist before the points are counted. Taps on
 * a grid cell are forwarded to the listener as an emoji click or, for the last cell of a page, a
 * delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Text;
using SELVADEX.BL;
using Android.Support.V4.View;
using Android.Graphics;

namespace SELVADEX.APP
{
    public class PMEmojCreator : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        private View layoutView;
        private Context context;
        private ViewPager viewpager;
        private LinearLayout indicator;
        private LinearLayout btnLinear;
        private List<ImageView> points;
        private List<SELVADEX.BL.Emoji> emojiList;
        private List<List<SELVADEX.BL.Emoji>> emojiPages;
        private List<View> pageViews;
        private List<PMSystemEmojiAdapter> adpters;
        /// <summary>
        /// There are 20 emojis per page and 7 columns, and width is one column. On a 1080 px wide
        /// screen, width is 154, the panel is 154 × 3.5 = 539 px tall and the indicator is 77 px.
        /// </summary>
        private int pageItemCount = 20;
        private int lineItemCount = 7;
        private int culumAndSpacingCount = 15;
        /// <summary>
        /// This is first computed as screen width / 15, but the constructor sets it to 0 at the
        /// end, so the grids get no spacing.
        /// </summary>
        private int marginPx;//设置gridview间距
        private IEmojiClickListener listener;
        private int width;
        /// <summary>
        /// current is an index into adpters, which is one less than the pager position because of
        /// the leading blank page.
        /// </summary>
        private int current;

        public PMEmojCreator(Context context, IEmojiClickListener listener = null)
        {
            this.listener = listener;
            this.context = context;
            layoutView = LayoutInflater.From(context).Inflate(Resource.Layout.pm_createview_botton, null);
            viewpager = layoutView.FindViewById<ViewPager>(Resource.Id.viewpager);
            indicator = layoutView.FindViewById<LinearLayout>(Resource.Id.indicator);
            btnLinear = layoutView.FindViewById<LinearLayout>(Resource.Id.button_linear);
            marginPx = context.Resources.DisplayMetrics.WidthPixels / culumAndSpacingCount;
            width = context.Resources.DisplayMetrics.WidthPixels / lineItemCount;
            RelativeLayout.LayoutParams lp = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, (int)(width * 3.5));
            layoutView.LayoutParameters = lp;
            RelativeLayout.LayoutParams indicatorlp = (RelativeLayout.LayoutParams)indicator.LayoutParameters;
            indicatorlp.Height = (int)(width * 0.5);
            indicator.LayoutParameters = indicatorlp;
            marginPx = 0;
        }

        public View GetView() { return layoutView; }

        public void Init()
        {
            InitViewPager();

            InitPoints();

            InitData();
        }
        private void InitViewPager()
        {
            InitEmojData();
            emojiPages = PMBottomCreaterUtil.PagingEmoji(emojiList, pageItemCount, true, true);
            pageViews = new List<View>();
            // Blank pages at both ends put the real grids at pager positions 1 to N, which is why
            // current is the position minus 1.
            pageViews.Add(PMBottomCreaterUtil.CreateNullView(context));
            adpters = new List<PMSystemEmojiAdapter>();
            for (int size = 0; size < emojiPages.Count; size++)
            {
                GridView gridview = PMBottomCreaterUtil.CreateGridView(context, lineItemCount, marginPx);
                PMSystemEmojiAdapter adpter = new PMSystemEmojiAdapter(context, emojiPages[size], width);
                gridview.Adapter = adpter;
                adpters.Add(adpter);
                gridview.OnItemClickListener = this;
                pageViews.Add(gridview);

            }
            pageViews.Add(PMBottomCreaterUtil.CreateNullView(context));
        }

        private void InitEmojData(SELVADEX.BL.EmojiType type = default(SELVADEX.BL.EmojiType))
        {
            emojiList = FileUtil.GetEmojiFile(context).ToList();
        }

        private void InitPoints()
        {
            points = PMBottomCreaterUtil.InitPoint(context, indicator, pageViews.Count);
        }
        private void InitData()
        {
            viewpager.Adapter = new PMBottomPagerAdapter(pageViews);
            // The pager starts on the first real page, which is adapter index 0.
            viewpager.CurrentItem = 1;
            current = 0;
            viewpager.PageSelected += viewpager_PageSelected;
        }

        /// <summary>
        /// Swiping onto a blank edge page bounces back: position 0 returns to 1, and the last
        /// position returns to the one before it. Setting CurrentItem raises PageSelected again,
        /// which recomputes current and redraws the dots.
        /// </summary>
        void viewpager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {

            current = (e.Position - 1);
            DrawPoint(e.Position);
            if (e.Position == points.Count - 1 || e.Position == 0)
            {
                if (e.Position == 0)
                {
                    viewpager.CurrentItem = 1;
                    points[1].SetBackgroundResource(Resource.Drawable.d3);

                }
                else
                {
                    viewpager.CurrentItem = (e.Position - 1);
                    points[e.Position - 1].SetBackgroundResource(Resource.Drawable.d3);
                }
            }
        }

        /// <summary>
        /// Index 0 is never redrawn; the dot at p gets d3 and the rest get d2.
        /// </summary>
        void DrawPoint(int p)
        {
            for (int i = 1; i < points.Count; i++)
            {
                points[i].SetBackgroundResource(p == i ? Resource.Drawable.d3 : Resource.Drawable.d2);

            }
        }

        /// <summary>
        /// Without a listener, taps are ignored. The last cell of the current page means delete.
        /// Cells whose emoji value is empty do nothing.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            if (listener != null)
            {
                if (position == adpters[current].Count - 1)
                {
                    listener.OnDeleClick();
                }
                else
                {
                    //正常表情
                    Emoji emoji = adpters[current].GetEmojiItem(position);
                    if (String.IsNullOrEmpty(emoji.value))
                        return;
                    listener.OnEmojiClick(emoji);
                }
            }
        }

        public interface IEmojiClickListener
        {
            void OnEmojiClick(Emoji emoji);
            void OnDeleClick();
        }
    }
}
