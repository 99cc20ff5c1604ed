/*
 * Shows the images of one album, chosen by its position in MISBL.imageSelectItems, and toggles
 * their selection on tap through the hosting MISActivity. The position arrives in Arguments under
 * DataKey. OnCreate resolves the album, OnCreateView binds its ImgPathList to the grid adapter,
 * and the activity calls RefreshAdapter to redraw the check marks after an item is removed from
 * the bottom strip. Both scroll callbacks are empty.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4;
using Android.Support.V4.App;
using Android.Graphics;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    public class MISGridFragment : Android.Support.V4.App.Fragment, Android.Widget.AbsListView.IOnScrollListener
    {
        public const string DataKey = "GridPosition";
        GridView multiImageSelectGridView;
        MisGridFragmentAdapter adapterMultiImageGridSelect;
        int position;
        MISItem imageSelectItem;//当前显示的item

        public override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                position = Arguments.GetInt(DataKey);
                // imageSelectItems must already be built by MISActivity.OnCreate before this
                // fragment is shown.
                imageSelectItem = MISBL.GetInstance().imageSelectItems[position];
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MISGridFragment, container, false);
            multiImageSelectGridView = view.FindViewById<GridView>(Resource.Id.MISGridFragmentGridview);
            adapterMultiImageGridSelect = new MisGridFragmentAdapter(this.Activity, imageSelectItem.ImgPathList);
            multiImageSelectGridView.Adapter = adapterMultiImageGridSelect;
            multiImageSelectGridView.ItemClick += multiImageSelectGridView_ItemClick;
            multiImageSelectGridView.SetOnScrollListener(this);
            return view;
        }

        void multiImageSelectGridView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                bool opResult;
                // The item's current IsSelect flag decides whether the tap removes or adds it.
                if (imageSelectItem.ImgPathList[e.Position].IsSelect)
                {
                    opResult = (Activity as MISActivity).RemoveItemHandler(imageSelectItem.ImgPathList[e.Position]);
                }
                else
                {
                    opResult = (Activity as MISActivity).SelectItemHandler(imageSelectItem.ImgPathList[e.Position]);
                }

                // The check mark changes only on success; adding past the maximum or removing an
                // unknown path returns false and leaves the cell as it is.
                if (opResult)
                {
                    // The tapped cell's Tag is expected to hold the view holder set up by the
                    // adapter, which is updated in place instead of rebuilding the whole grid.
                    MultiImageGridViewHolder holder = e.View.Tag as MultiImageGridViewHolder;
                    holder.GridImagIsSelect.Visibility = imageSelectItem.ImgPathList[e.Position].IsSelect
                        ? ViewStates.Visible
                        : ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
        }

        public void RefreshAdapter()
        {
            // Redraws every cell from ImgPathList, whose IsSelect flags MISBL has already updated.
            adapterMultiImageGridSelect.NotifyDataSetChanged();
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
        }

        public void OnScrollStateChanged(AbsListView view, Android.Widget.ScrollState scrollState)
        {

        }
    }  

}
