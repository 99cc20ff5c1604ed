/*
 * Builds a paged bottom menu: names and icon ids become menu items, which are split into pages of
 * eight and shown as four-column grids in a ViewPager. Each pager position gets one dot indicator.
 * InitMenu must run once after construction and fixes the call order, since paging, grids, dots
 * and the pager adapter each use the lists built by the step before. A blank page sits before and
 * after the real pages, and a swipe onto either one is sent back to the nearest real page. Taps
 * report the chosen item through IOnMenuItemClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Graphics;
using Android.Content;
using SELVADEX.BL;
using JG.AppCore;


namespace SELVADEX.APP
{
    public class PMBottomCreator : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        private View layoutView = null;
        private ViewPager viewpager;
        private LinearLayout linear;
        /// <summary>
        /// Holds one dot per entry in viewPages, blank pages included, so index i of points matches
        /// pager position i.
        /// </summary>
        private List<ImageView> points;  //底部小圆点图片
        private List<View> viewPages; //放ViewPage的页面
        /// <summary>
        /// One adapter per real page, where adapters[k] backs pager position k+1.
        /// </summary>
        private List<PMBottomGridAdapter> adapters; //页面上GridView的适配器

        public Context context;

        private IOnMenuItemClick listener;
        /// <summary>
        /// Spacing passed to each grid, set in the constructor as 20dp converted to pixels.
        /// </summary>
        private int girdMarginDip;

        public List<DefaultMenuItem> DefaultMenuItems = new List<DefaultMenuItem>();//全部rechTypeNames的菜单设置
        public List<List<DefaultMenuItem>> DefaultMenuItemPages = new List<List<DefaultMenuItem>>();
        /// <summary>
        /// Eight items per page, laid out as four columns by two rows; GetPages and GetPageItems
        /// slice DefaultMenuItems by this count.
        /// </summary>
        public int perPageItemCount = 4 * 2;

        /// <summary>
        /// Index of the real page on screen, starting at 0. It equals pager position minus one
        /// because of the blank head page.
        /// </summary>
        int current = 0;

        public PMBottomCreator(Context context)
        {
            this.context = context;
            layoutView = LayoutInflater.From(context).Inflate(Resource.Layout.BottomMutiPage, null);
            viewpager = layoutView.FindViewById<ViewPager>(Resource.Id.ad_viewpager);
            linear = layoutView.FindViewById<LinearLayout>(Resource.Id.ll_point_group);
            girdMarginDip = CommonUtils.Dip2Px(context, 20);
        }

        public void InitMenu(string[] menuNames, int[] iconIds, IOnMenuItemClick listener)
        {
            // The menu takes the soft keyboard's height, or two thirds of it with four or fewer
            // items: for example, 600 gives 600/3*2 = 400 in integer math. A height of 0 or less
            // leaves the layout's own parameters in place.
            var tarHeight = CommonUtils.GetSoftKeyBordHeight(context);
            if (menuNames.Length <= 4)
                tarHeight = tarHeight / 3 * 2;

            if (tarHeight > 0)
            {
                var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, tarHeight);
                layoutView.LayoutParameters = layoutParams;
            }
            this.listener = listener;
            // The steps run in this order because each reads what the one before built: items,
            // then pages, then page views, then one dot per page view, then the pager adapter.
            LoadMenuData(menuNames, iconIds);
            GetPages();
            InitViewPater();
            InitPoint(viewPages.Count);
            InitData();
        }

        public View GetBottomView()
        {
            return layoutView;
        }

        private void InitViewPater()
        {
            viewPages = new List<View>();
            //加入null空页头
            viewPages.Add(AppUtil.CreateNullView(context));
            adapters = new List<PMBottomGridAdapter>();
            GridView gView;
            PMBottomGridAdapter gAdapter;
            foreach (var items in DefaultMenuItemPages)
            {
                //根据每一项菜单的名称和图片添加菜单项
                gView = PMBottomCreaterUtil.CreateGridView(context, 4, girdMarginDip);
                gAdapter = new PMBottomGridAdapter(context, items);
                gView.Adapter = gAdapter;
                adapters.Add(gAdapter);
                // Every grid shares this class as its click listener, so OnItemClick relies on
                // current to know which page's adapter was clicked.
                gView.OnItemClickListener = this;
                viewPages.Add(gView);
            }
            //加入null空页尾
            viewPages.Add(AppUtil.CreateNullView(context));
        }

        public void LoadMenuData(string[] menuNames, int[] iconIds)
        {
            // In the PRD environment the last two names are left out, so ten names give eight
            // items; if reading the environment throws, the empty catch keeps every name. Items
            // are appended, not cleared, and iconIds needs at least as many entries as names kept.
            int hideCount = 0;
            try
            {//若是生产环境,隐藏最后两项
                var model = AppData.Main.GetAppEnv();
                if (model.AppEnv == "PRD")
                    hideCount = 2;
            }
            catch { }

            for (int g = 0; g < (menuNames.Length - hideCount); g++)
            {
                DefaultMenuItems.Add(new DefaultMenuItem() { Name = menuNames[g], IconId = iconIds[g] });
            }
        }

        private void GetPages()
        {
            // Rounds up so a partly filled last page still counts: 10 items at 8 per page give
            // ceil(1.25) = 2 pages.
            var pageCount = (int)Math.Ceiling((double)DefaultMenuItems.Count / perPageItemCount);
            for (int i = 0; i < pageCount; i++)
            {
                DefaultMenuItemPages.Add(GetPageItems(i));
            }
        }

        private List<DefaultMenuItem> GetPageItems(int page)
        {
            var btmIndex = page * perPageItemCount;
            var topIndex = btmIndex + perPageItemCount;
            // The last page is clipped to the list end. For page 1 of 10 items, btmIndex is 8 and
            // topIndex 16 drops to 10, so GetRange takes 2 items.
            if (topIndex > DefaultMenuItems.Count)
                topIndex = DefaultMenuItems.Count;
            return DefaultMenuItems.GetRange(btmIndex, topIndex - btmIndex);
        }

        private void InitPoint(int count)
        {
            LinearLayout.LayoutParams pointParams = AppUtil.GetPointParams();
            //指定底部小红点
            points = new List<ImageView>(count);
            for (int i = 0; i < count; i++)
            {
                //设置图片参数
                ImageView imageView = new ImageView(context);
                imageView.LayoutParameters = (pointParams);
                //往LinearLayout里面添加小红点
                points.Add(imageView); //同时将小圆点图片添加到集合中
                // The dots for the blank head and tail pages are hidden, and the dot at index 1,
                // the first real page, starts selected.
                if (i == 0 || i == viewPages.Count - 1)
                {
                    imageView.Visibility = ViewStates.Gone;
                }
                if (i == 1)//默认选中第一张图片
                {
                    imageView.SetBackgroundResource(Resource.Drawable.dt_selected);
                }
                else
                {
                    imageView.SetBackgroundResource(Resource.Drawable.dt_normal);
                }
                linear.AddView(imageView);
            }
        }

        private LinearLayout.LayoutParams InitPointParams()
        {
            LinearLayout.LayoutParams pointParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            //给小红点添加左边距
            pointParams.LeftMargin = 10;
            pointParams.RightMargin = 10;
            //设置图片默认大小
            pointParams.Width = 8;
            pointParams.Height = 8;
            return pointParams;
        }

        private void InitData()
        {
            //设置ViewPager的适配器
            viewpager.Adapter = new PMBottomPagerAdapter(viewPages);
            //在第二页设置起始位置
            viewpager.CurrentItem = 1;
            // Pager position 1 is the first real page, backed by adapters[0], so current starts at
            // 0.
            current = 0;
            viewpager.PageSelected += viewpager_PageSelected;
        }

        void viewpager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // DrawPoint highlights the dot at the new position. On a blank end page, the pager is
            // moved to the neighbouring real page and that page's dot is marked selected again.
            current = e.Position - 1;
            DrawPoint(e.Position);
            if (e.Position == points.Count - 1 || e.Position == 0)
            {
                if (e.Position == 0)
                {
                    viewpager.CurrentItem = 1;
                    points[1].SetBackgroundResource(Resource.Drawable.dt_selected);
                }
                else
                {
                    viewpager.CurrentItem = e.Position - 1;
                    points[e.Position - 1].SetBackgroundResource(Resource.Drawable.dt_selected);
                }
            }
        }
        //点的颜色显示
        private void DrawPoint(int p)
        {
            // The loop starts at 1 because dot 0 belongs to the hidden head page.
            for (int i = 1; i < points.Count; i++)
            {
                if (p == i)
                {
                    points[i].SetBackgroundResource(Resource.Drawable.dt_selected);
                }
                else
                {
                    points[i].SetBackgroundResource(Resource.Drawable.dt_normal);
                }
            }
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // position is the index within the clicked page's grid, so it is looked up in the
            // adapter of the current page.
            if (listener != null)
                listener.OnBottomMenuClick(adapters[current].GetItemData(position));
        }

        public interface IOnMenuItemClick
        {
            void OnBottomMenuClick(DefaultMenuItem item);
        }
    }
}
