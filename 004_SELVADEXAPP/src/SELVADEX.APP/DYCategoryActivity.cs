/*
 * Screen that lists subscription-account categories as radio buttons, each tied to its own
 * fragment. OnCreate wires the title bar and then starts an asynchronous load of tags from MPBL.
 * Every tag gets a RadioButton whose Tag holds its MPFragment, and checking a button replaces the
 * framelayout content with that fragment. The first tag's fragment is shown as soon as its button
 * is built. Failures while loading or switching show a toast instead of propagating.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 订阅号推荐分类页面
    /// </summary>
    [Activity(Label = "DYCategoryActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DYCategoryActivity : FragmentActivity, CompoundButton.IOnCheckedChangeListener
    {
        private RadioGroup menuGroup;
        private ImageButton moreBtn;
        private ProgressBar loading;
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.dy_ser_list_view);

                FindViews();
            }
            catch (Exception ex)
            {
                // Any failure during setup is passed to AppUtil.LoadError with a fixed message.
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        private void FindViews()
        {
            var btnBack = FindViewById<HomeButton>(Resource.Id.btnBack);
            btnBack.Click += (s1, e1) => { Finish(); };

            var topTv = FindViewById<TextView>(Resource.Id.tvTopTitle);
            topTv.Text = "订阅号分类推荐";
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            moreBtn = FindViewById<ImageButton>(Resource.Id.topRightBtn);
            moreBtn.SetImageResource(Resource.Drawable.dy_search_img);

            moreBtn.Click += moreBtn_Click;

            menuGroup = FindViewById<RadioGroup>(Resource.Id.mpMenuRadioGroup);

            // Not awaited, so FindViews returns before the tags arrive.
            GetMPTagsAsync();            
        }

        private async void GetMPTagsAsync()
        {
            try
            {
                loading.Visibility = ViewStates.Visible;
                var rv = await MPBL.GetInstance().GetMPTagsAsync();

                // A non-zero Ret is a failure; its message is thrown into the catch below and
                // shown as a toast.
                if (rv.Ret != 0)
                {
                    throw new OperationException(rv.Message);
                }

                List<MPTag> tags = rv.Data;
                // A null or empty list adds no buttons and shows no fragment.
                if (tags != null && tags.Count > 0)
                {
                    this.menuGroup.Visibility = ViewStates.Visible;
                    for (int i = 0; i < tags.Count; i++)
                    {
                        var tag = tags[i];
                        var rb = (RadioButton)LayoutInflater.Inflate(Resource.Layout.dy_ser_list_view_tag, null);
                        var p = new RadioGroup.LayoutParams(RadioGroup.LayoutParams.MatchParent, RadioGroup.LayoutParams.WrapContent);
                        rb.LayoutParameters = p;
                        // Ids 1..n by position, so the third tag gets id 3; RadioGroup tells
                        // buttons apart by id.
                        rb.Id = i + 1;
                        // One fragment per tag, created up front and reused each time its button
                        // is checked.
                        var fragment = MPFragment.GetMpFragment(tag);
                        rb.Tag = fragment;
                        rb.Text = tag.TagName;

                        rb.SetOnCheckedChangeListener(this);

                        //如果是第一个,默认初始化进来
                        if (i == 0)
                        {
                            var transaction = this.SupportFragmentManager.BeginTransaction();
                            transaction.Replace(Resource.Id.framelayout, fragment);
                            transaction.Commit();

                            rb.Checked = true;
                        }

                       

                        // Added after it has been checked, so the first button joins the group
                        // already selected.
                        menuGroup.AddView(rb);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                // The spinner is hidden on both success and failure.
                loading.Visibility = ViewStates.Gone;
            }
        }

        public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
        {
            try
            {
                // Unchecking also calls this method and is ignored; only the newly checked button
                // swaps the fragment.
                if (isChecked)
                {
                    MPFragment fragment = (MPFragment)buttonView.Tag;

                    // A button without a fragment in its Tag leaves the current content in place.
                    if (fragment == null) return;

                    var transaction = this.SupportFragmentManager.BeginTransaction();
                    transaction.Replace(Resource.Id.framelayout, fragment);
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private void moreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var i = new Intent(this, typeof(MPSearchActivity));
                this.StartActivity(i);
                // The search screen opens with its own enter and exit animations.
                this.OverridePendingTransition(Resource.Animation.dy_search_in, Resource.Animation.dy_search_out);
            }
            catch (System.Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Set right after finishing so the slide animations replace the default close
            // transition.
            this.OverridePendingTransition(Resource.Animation.dy_slide_left_in, Resource.Animation.dy_silde_right_out);
        }

    }
}
