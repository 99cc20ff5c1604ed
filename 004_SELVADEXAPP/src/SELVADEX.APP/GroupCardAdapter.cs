/*
 * Binds a list of group cards to list rows, each showing a head picture, the group name, an
 * optional company short name and a join button whose label and clickability follow the card's
 * membership and request state. Each row keeps its holder in the view's Tag, and the button's Tag
 * carries the row position so the single shared click handler can find the card. A click goes
 * through JoinGroup, which either opens an input activity under the join request code or, for
 * IsCurCompanyRole cards, sends the join request directly and marks the card as requested. The
 * list activity later feeds returned cards back through ChangeItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using SELVADEX.BL;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Graphics;
using System.Threading.Tasks;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// The adapter is itself the click listener, so one instance handles the join button of every
    /// row.
    /// </summary>
    public class GroupCardAdapter : BaseAdapter, View.IOnClickListener
    {

        private Context context;

        private List<GroupCard> carList;

        /// <summary>
        /// When false, the company short name view is hidden instead of filled.
        /// </summary>
        private bool isShowRemarkName = true;

        public GroupCardAdapter(Context conext, List<GroupCard> carList,bool isShowRemarkName = true)
        {
            this.context = conext;
            this.carList = carList;
            this.isShowRemarkName = isShowRemarkName;
        }

        public void NoDataFind()
        {
            this.carList.Clear();
            NotifyDataSetChanged();
        }

        public List<GroupCard> SearchData(string filterStr)
        {
            // string.Contains is an ordinal, case-sensitive substring match; a new list is
            // returned and the adapter's own list and display stay as they were.
            var result = carList.FindAll(n => n.GroupName.Contains(filterStr));
            return result ?? new List<GroupCard>();
        }

        public void FindData(List<GroupCard> cardList)
        {
            // A null argument becomes an empty list, so Count and GetView still work.
            this.carList = cardList ?? new List<GroupCard>();
            NotifyDataSetChanged();
        }

        public void ChangeDataList(List<GroupCard> carList)
        {
            // The caller's list is kept by reference, so ChangeItem later replaces entries in that
            // same list object.
            this.carList = carList;
            NotifyDataSetInvalidated();
        }

        /// <summary>
        /// 更新条目
        /// </summary>
        public void ChangeItem(GroupCard groupCard)
        {
            // A row matches only when both CompanyID and GroupID agree; a returned card for
            // company 7, group 3 replaces only the 7/3 row, and a card with no match is ignored.
            var index = carList.FindIndex(n => (n.CompanyID == groupCard.CompanyID) && (n.GroupID == groupCard.GroupID));
            if (index < 0) return;
            carList[index] = groupCard;
            NotifyDataSetChanged();
        }

        public GroupCard GetCard(int position)
        {
            // A position at or past the end gives null instead of throwing.
            if (position >= carList.Count) return null;
            return carList[position];
        }

        public override int Count
        {
            get { return this.carList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MenuHolder4 holder;

            // A null convertView means a new row whose holder is created and stored in Tag;
            // otherwise the recycled row's holder is reused.
            if (convertView == null)
            {
                holder = new MenuHolder4(LayoutInflater.From(context));
                convertView = holder.RootView;
                convertView.Tag = holder;
            }
            else
            {
                holder = (MenuHolder4)convertView.Tag;
            }
            SetValue(holder, carList[position], position);
            return convertView;
        }


        private void SetValue(MenuHolder4 holder, GroupCard groupCard, int position)
        {
            // Set on every bind because a recycled row can move to a different position before it
            // is clicked.
            holder.Other.Tag = position;
            holder.SetImageBackground(groupCard.HeadPic, 0, AttachmentTypeEnum.GroupHeadPic);
            holder.UserName.Text = groupCard.GroupName;
            if (isShowRemarkName)
                holder.RemarkName.Text = groupCard.CompanySName;
            else
                holder.RemarkName.Visibility = ViewStates.Gone;
            holder.OtherContainer.Visibility = ViewStates.Visible;
            // Teacher-parent groups never get the joined label, even for members, and fall through
            // to the requested or join branch.
            if (groupCard.GroupType != ContactGroupType.TeacherParentGroup && groupCard.IsCurGroupMember)
            {
                holder.Other.Text = "已加入";
                // The listener is cleared because a recycled row may still carry the adapter from
                // an earlier join-state bind.
                holder.Other.SetOnClickListener(null);
                holder.Other.SetTextColor(Color.LightGray);
                holder.OtherContainer.SetBackgroundColor(Color.Transparent);
            }
            else if (groupCard.IsRequest)
            {
                holder.Other.Text = "已申请";
                holder.Other.SetOnClickListener(null);
                holder.Other.SetTextColor(Color.LightGray);
                holder.OtherContainer.SetBackgroundColor(Color.Transparent);
            }
            else
            {
                holder.Other.Text = "加入";
                holder.Other.SetOnClickListener(this);
                holder.Other.SetTextColor(Color.White);
                holder.OtherContainer.SetBackgroundResource(Resource.Drawable.list_item_left_tag_shape);
            }
        }

        public async void OnClick(View v)
        {
            // The boxed int written by SetValue.
            var position = (int)v.Tag;
            var groupCard = carList[position];
            await JoinGroup(v.Context, groupCard);
            // Redraws so that a card marked requested by AddRole shows its new label;
            // activity-based joins are reflected later via ChangeItem.
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Teacher-parent groups open the TeacherOrParent input, IsCurCompanyRole cards join
        /// directly, and all others open the Staff input; the activity paths cast context to
        /// Activity and only start it, so only AddRole is truly awaited.
        /// </summary>
        public static async Task JoinGroup(Context context, GroupCard groupCard)
        {
            if (groupCard.GroupType == ContactGroupType.TeacherParentGroup)
            {
                IntentUtil.RunAssociateInputActivity((Android.App.Activity)context, AssociateInputType.TeacherOrParent, groupCard, ActivityRequestCode.RequestJoinGroupCode);
            }
            else if (groupCard.IsCurCompanyRole)
            {
                await AddRole(context, groupCard);
            }
            else
            {
                IntentUtil.RunAssociateInputActivity((Android.App.Activity)context, AssociateInputType.Staff, groupCard, ActivityRequestCode.RequestJoinGroupCode);
            }
        }

        private static async Task AddRole(Context context, GroupCard groupCard)
        {
            var dialog = BasedComs.Droid.ToolTips.MsgDialog.Builder(context);
            // The progress dialog is hidden in finally, whether the request succeeds or fails.
            dialog.ShowProgress("正在处理...");
            try
            {
                var role = new Role();
                var result = await ContactBL.GetInstance().JoinGroupAsync(role, groupCard.CompanyID, groupCard.GroupID, groupCard.GroupType);
                // A non-zero Ret becomes an exception, so the catch shows its message as a toast
                // and IsRequest stays false.
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(context).ShowNoCancel("已发送请求，请等待管理员审核通过。", true);
                groupCard.IsRequest = true;
            }
            catch (Exception exp)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(context).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
            }

        }
    }

}
