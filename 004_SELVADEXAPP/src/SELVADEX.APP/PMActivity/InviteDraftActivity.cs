using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 发送名片：先选择接收的好友，再把名片以私信发出
    /// </summary>
    [Activity]
    public class InviteDraftActivity : BaseActivity
    {
        public const string UserNameKey = "UserNameKey";
        public const string UserPicKey = "UserPicKey";
        private const int SelectFriendRequestCode = 11301;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            IntentUtil.RunSelectContactForResult(this, "发送名片", SelectFriendRequestCode, ContactAdapterType.ForwordToPm, 0);
        }

        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode != SelectFriendRequestCode || resultCode != Result.Ok || data == null)
            {
                Finish();
                return;
            }
            var dialog = MsgDialog.Builder(this);
            dialog.ShowProgress("发送中...");
            try
            {
                var card = new VCardContent()
                {
                    UserID = long.Parse(Intent.GetStringExtra(KeyString.UserIdKey)),
                    UserName = Intent.GetStringExtra(UserNameKey),
                    Title = Intent.GetStringExtra(UserNameKey),
                    ThumbImg = Intent.GetStringExtra(UserPicKey)
                };
                PM pm = await PMUtil.CreateForwordPM(card, data.GetLongExtra(KeyString.UserIdKey, 0));
                PMSendQueue.GetInstance().EnqueuePMTask(pm);
                MsgToast.ShowToast(this, "名片已发送", ToastLength.Short);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
                Finish();
            }
        }
    }
}
