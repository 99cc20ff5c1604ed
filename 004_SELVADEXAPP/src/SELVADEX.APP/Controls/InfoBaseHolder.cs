/*
 * Binds one info item to its list row: the sender's avatar and name, the send time, the type, the
 * receivers, the text with emoji, and the like, favorite and reply buttons. Use the holder in this
 * order: construct it with a role id, call FindViewIds on the row view, then call SetValues for
 * each item shown. The button handlers act on the item last passed to SetValues and send the role
 * id with their requests. Three containers hold the picture, attachment and forwarded sub-views
 * that callers add and remove. The holder tracks the last view added to each container.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Graph = Android.Graphics;
using System.Drawing;
using BasedComs.Droid.ToolTips;

using JG.AppCore;
using SELVADEX.BL;
namespace SELVADEX.APP
{
    public class InfoBaseHolder : ImageHolder
    {

        public TextView UserNameText { get; set; }
        public TextView SendTimeText { get; set; }
        public TextView InfoTypeText { get; set; }
        public TextView ReceiveDscText { get; set; }


        public TextView SendContentText { get; set; }


        public LeftDrawableCenterCheckBox ZanBtn { get; set; }
        public LeftDrawableCenterCheckBox FavBtn { get; set; }
        public DrawableCenterButton ReplyBtn { get; set; }

        public RelativeLayout ContentContainer { get; set; }

        public RelativeLayout AttachContainer { get; set; }


        public RelativeLayout ForwordContainer { get; set; }

        private View _picView;
        public View PicView
        {
            get
            {
                return _picView;
            }
            private set
            {
                _picView = value;
            }
        }



        /// <summary>
        /// Does nothing if FindViewIds found no content container; in that case PicView keeps its
        /// old value.
        /// </summary>
        public void AddPicSubView(View view)
        {
            if (ContentContainer != null)
            {
                ContentContainer.AddView(view);
                PicView = view;
            }
           
        }

        public void RemovePicSubView() {

            if (ContentContainer != null)
            {
                // Clears every child of the container, not only the view recorded in PicView.
                ContentContainer.RemoveAllViews();
                PicView = null;
            }
        }



        private View _attachView;
        public View AttachView
        {
            get
            {
                return _attachView;
            }
            private set
            {
                _attachView = value;
            }
        }


        public void AddAttachSubView(View view)
        {
            if (AttachContainer != null)
            {
                AttachContainer.AddView(view);

                AttachView = view;
            }

        }

        public void RemoveAttachSubView()
        {
            if (AttachContainer != null)
            {
                AttachContainer.RemoveAllViews();
                AttachView = null;
            }
        }


        private View _forwordView;
        public View ForwordView
        {
            get
            {
                return _forwordView;
            }
            private set
            {
                _forwordView = value;
            }
        }


        public void AddForwordSubView(View view)
        {
            if (ForwordContainer != null)
            {
                ForwordContainer.AddView(view);

                ForwordView = view;
            }

        }

        public void RemoveForwordSubView()
        {
            if (ForwordContainer != null)
            {
                ForwordContainer.RemoveAllViews();

                ForwordView = null;
            }
        }

        public View ParentView { get; set; }


        public void FindViewIds(View view)
        {
            HeaderImg = view.FindViewById<ImageView>(Resource.Id.HeaderImg);
            UserNameText = view.FindViewById<TextView>(Resource.Id.UserNameText);
            SendTimeText = view.FindViewById<TextView>(Resource.Id.SendTimeText);
            InfoTypeText = view.FindViewById<TextView>(Resource.Id.InfoTypeText);
            ReceiveDscText = view.FindViewById<TextView>(Resource.Id.ReceiveDscText);
            SendContentText = view.FindViewById<TextView>(Resource.Id.SendContentText);

            ZanBtn = view.FindViewById<LeftDrawableCenterCheckBox>(Resource.Id.ZanBtn);
            // Removing the handler before adding it means calling FindViewIds again on the same
            // view still leaves one handler. With two handlers, each tap would send two requests.
            ZanBtn.Click -= ZanBtn_Click;
            ZanBtn.Click += ZanBtn_Click;
            FavBtn = view.FindViewById<LeftDrawableCenterCheckBox>(Resource.Id.FavBtn);
            FavBtn.Click -= FavBtn_Click;
            FavBtn.Click += FavBtn_Click;

            ReplyBtn = view.FindViewById<DrawableCenterButton>(Resource.Id.ReplyBtn);
            ReplyBtn.Click -= ReplyBtn_Click;
            ReplyBtn.Click += ReplyBtn_Click;
            
            ContentContainer = view.FindViewById<RelativeLayout>(Resource.Id.ContentContainer);

            AttachContainer = view.FindViewById<RelativeLayout>(Resource.Id.AttachContainer);

            ForwordContainer = view.FindViewById<RelativeLayout>(Resource.Id.ForwordContainer);
        }

        /// <summary>
        /// Sends the favorite request for the current item through InfoUtil, passing the button and
        /// the role id. A nonzero Ret is turned into an exception, which the empty catch then drops
        /// without logging or telling the user.
        /// </summary>
        private async void FavBtn_Click(object sender, EventArgs e)
        {
            try
            {
                APIResult favRet = await InfoUtil.FavorEventHandler(FavBtn, curInfo, this.roleId);
                if (favRet.Ret != 0)//没有成功
                {
                    throw new OperationException(favRet.Message);
                }
            }
            catch (Exception ex)
            { 
                
            }
        }

        /// <summary>
        /// Updates the like count on screen before the request finishes. For example, with
        /// InfoFavorCnt 5 the label shows 6 if the user had not liked the item and 4 if they had.
        /// Failures, including a nonzero Ret, are logged.
        /// </summary>
        private async void ZanBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int favCount= curInfo.InfoFavorCnt;
                // A MyInfoFavorID of zero means the user has not liked the item, the same rule
                // SetValues uses to set ZanBtn.Checked.
                if (curInfo.MyInfoFavorID == 0)
                {
                    favCount++;
                }
                else {
                    favCount--;
                }
                InfoUtil.UpdateViewText(ZanBtn, favCount, "赞");
                var apiResult = await InfoUtil.ZanEventHandler(ZanBtn, curInfo, this.roleId);
                if (apiResult.Ret != 0)
                {
                    throw new OperationException(apiResult.Message);
                }
            }
            catch (Exception ex)
            {

                Util.LogException("赞或取消赞出现异常", ex);
            }
        }
        /// <summary>
        /// If the item already has comments, this opens its detail screen. If not, it opens the
        /// reply screen when comments are allowed and otherwise shows a dialog. The button is
        /// disabled while this runs and re-enabled in finally. Any exception is shown as a toast,
        /// including a failed cast of the button's context to Activity.
        /// </summary>
        private void ReplyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ReplyBtn.Enabled = false;
                if (curInfo.InfoCommentCnt > 0)
                {
                    InfoUtil.RunToInfoDetailActivity(ReplyBtn.Context, curInfo.CompanyID, curInfo.RvRoleID,  curInfo.InfoID);
                }
                else
                {
                    if (curInfo.IsAllowComment)
                    {
                        IntentUtil.RunToReply((Android.App.Activity)ReplyBtn.Context, curInfo, curInfo.InfoID, curInfo.RvRoleID, "信息", 11102);

                    }
                    else
                    {

                        new MyAltertDialogBuilder(ReplyBtn.Context).ShowNoCancel("不允许留言", true);
                    }
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(ReplyBtn.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally {
                ReplyBtn.Enabled = true;
            }

        }

        /// <summary>
        /// Set by SetValues and by the constructor; the click handlers read both to know which item
        /// and role they act for.
        /// </summary>
        Info curInfo;
        long roleId; 

        /// <summary>
        /// Fills every header and button field from the item, then records it as curInfo for the
        /// click handlers. The avatar and name are wired to the head-and-name listener only if one
        /// was set earlier through SetOnHeadOrNameClick. UpdateData points that listener at this
        /// item's sender.
        /// </summary>
        public void SetValues(SELVADEX.BL.Info info, Android.Content.Context context)
        { 
            SetImageBackground(info.SendUserHeadPic, 0, AttachmentTypeEnum.User);
            UserNameText.Text = info.SendRoleName;
            SendTimeText.Text = info.SendDate.ToFriendlyDate();
            InfoTypeText.Text = info.InfoTypeName;
            ReceiveDscText.Text = "To：" +  info.InfoReceiveDesc;
            
            SendContentText.Text = info.InfoContent.Desc;
            // Overwrites the plain text set just above with the emoji-converted version of the
            // same description.
            SendContentText.TextFormatted = EmojiTools.TransEmoji(SendContentText.Context, info.InfoContent.Desc);

            // A nonzero favor id means the user already liked the item; MyFavoriteID below works
            // the same way for the favorite button.
            ZanBtn.Checked = info.MyInfoFavorID > 0;
            InfoUtil.UpdateViewText(ZanBtn, info.InfoFavorCnt, "赞");

            InfoUtil.UpdateViewText(ReplyBtn, info.InfoCommentCnt, "留言");

            FavBtn.Checked = info.MyFavoriteID > 0;
            curInfo = info;
            if (headAndNameClickListener != null)
            {
                headAndNameClickListener.UpdateData(info.SendUserID, info.SendRoleID, info.SendRoleName);
                HeaderImg.SetOnClickListener(headAndNameClickListener);
                UserNameText.SetOnClickListener(headAndNameClickListener);
            }
        }

        /// <summary>
        /// Also binds the listener to the name text when FindViewIds has already found it. If
        /// FindViewIds has not run yet, SetValues binds it later, once a listener has been stored.
        /// </summary>
        public override void SetOnHeadOrNameClick(HeadAndNameClickListener listener)
        {
            base.SetOnHeadOrNameClick(listener);
            if (this.UserNameText != null)
            {
                UserNameText.SetOnClickListener(listener);
            }
            
        }


        /// <summary>
        /// The role id is sent with every like and favorite request this holder makes.
        /// </summary>
        public InfoBaseHolder(long roleId) {
            this.roleId = roleId;
        }
    }
}
