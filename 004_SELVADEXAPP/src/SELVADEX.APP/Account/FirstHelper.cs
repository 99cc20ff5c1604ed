using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 首次启动：显示引导页，点击图片翻页，最后一页点击开始后记下已不是首次使用，进入登录
    /// </summary>
    public class FirstHelper
    {
        private static readonly int[] GuidImages = { Resource.Drawable.guid01, Resource.Drawable.guid02, Resource.Drawable.guid03 };

        private Activity activity;
        private ISharedPreferences sharedPreferences;

        private ViewPager viewPager;
        private Button beginBtn;

        public FirstHelper(Activity activity, ISharedPreferences sharedPreferences)
        {
            this.activity = activity;
            this.sharedPreferences = sharedPreferences;

            activity.SetContentView(Resource.Layout.GuidActivityLayout);
            InitViews();
        }

        private void InitViews()
        {
            var pages = new List<View>();
            for (int i = 0; i < GuidImages.Length; i++)
            {
                View page = activity.LayoutInflater.Inflate(Resource.Layout.GuidPage, null);
                ImageView guidImg = page.FindViewById<ImageView>(Resource.Id.guidImg);
                guidImg.SetImageResource(GuidImages[i]);
                int next = i + 1;
                guidImg.Click += (sender, e) => viewPager.SetCurrentItem(next, true);
                pages.Add(page);
            }

            viewPager = activity.FindViewById<ViewPager>(Resource.Id.viewpager);
            viewPager.Adapter = new GuidPagerAdapter(pages);
            viewPager.PageSelected += (sender, e) =>
            {
                beginBtn.Visibility = e.Position == pages.Count - 1 ? ViewStates.Visible : ViewStates.Gone;
            };

            beginBtn = activity.FindViewById<Button>(Resource.Id.beginBtn);
            beginBtn.Click += beginBtn_Click;
        }

        private void beginBtn_Click(object sender, EventArgs e)
        {
            ISharedPreferencesEditor editor = sharedPreferences.Edit();
            editor.PutBoolean(LoadingHelper.FirstUseKey, false);
            editor.Commit();

            IntentUtil.RunToLoginActivity(activity, "", "", "", ActivityFlags.ClearTop);
            activity.Finish();
        }

        /// <summary>
        /// 引导页适配器
        /// </summary>
        private class GuidPagerAdapter : PagerAdapter
        {
            private List<View> pages;

            public GuidPagerAdapter(List<View> pages)
            {
                this.pages = pages;
            }

            public override int Count
            {
                get { return pages.Count; }
            }

            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                container.AddView(pages[position]);
                return pages[position];
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                container.RemoveView((View)@object);
            }
        }
    }
}
