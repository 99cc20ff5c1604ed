/*
 * Base screen for search lists, with a back button, input box, search button and result list.
 * OnCreate sets the shared layout and binds views and handlers in FindViews. It then calls the
 * subclass's InitValue, which relies on every view field already being set. Any exception in that
 * sequence goes to AppUtil.LoadError. Subclasses override searchBtn_Click and call this base
 * version to reveal the search area.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using BasedComs.Droid;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public abstract class SearchListBackActivity : BaseActivity
    {
        /// <summary>
        /// View fields bound by FindViews and used by subclasses; they are null until OnCreate has
        /// run.
        /// </summary>
        protected HomeButton homeBtn;
        protected Button searchBtn;
        protected EditText input;
        protected ListView listView;
        protected TextView emptyView;
        protected FrameLayout searchLayout;
        protected ProgressBar loading;

        abstract protected void InitValue();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.SearchListBackLayout);
                FindViews();
                InitValue();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            // Routed through the virtual BackClick so subclasses can change what back does; the
            // default finishes the screen.
            homeBtn.Click += (sender, e) => BackClick();

            searchBtn = FindViewById<Button>(Resource.Id.searchBtn);
            searchBtn.Click += searchBtn_Click;

            input = FindViewById<EditText>(Resource.Id.input);
            input.TextChanged += input_TextChanged;

            searchLayout = FindViewById<FrameLayout>(Resource.Id.search);
            // The search area starts hidden and is shown by the first search with non-empty text.
            searchLayout.Visibility = ViewStates.Gone;

            listView = FindViewById<ListView>(Resource.Id.current_list);
            emptyView = FindViewById<TextView>(Resource.Id.list_empty_view);
            emptyView.Text = "未查找到相关数据!";
            // The list shows emptyView whenever the adapter has no rows; subclasses pass it to
            // AppUtil.LoadBegin and LoadEnd along with their own texts.
            listView.EmptyView = emptyView;

            loading = FindViewById<ProgressBar>(Resource.Id.loading);
        }

        protected virtual void BackClick()
        {
            this.Finish();
        }

        /// <summary>
        /// Only toggles visibility; overrides run the query themselves after calling this and
        /// repeat the empty-input check.
        /// </summary>
        protected virtual void searchBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(input.Text))
                {
                    return;
                }
                if (searchLayout.Visibility == ViewStates.Gone)
                {
                    searchLayout.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        protected virtual void input_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Hides the search button whenever the input becomes empty and shows it once there
                // is text; any exception here is ignored.
                searchBtn.Visibility = string.IsNullOrEmpty(input.Text) ? ViewStates.Gone : ViewStates.Visible;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every close, including the back button, plays the left-in/left-out animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.left_in, Resource.Animation.left_out);
        }
    }
}
