/*
 * Shows the signed-in user's profile from AppData.Main.CurrUser and lets each row open an editor
 * or a detail screen. Editors started for a result come back through OnActivityResult, which
 * matches the request code. Most edits are then sent through UserBL, and the matching label
 * changes only after the server returns Ret 0. Changing the avatar takes three results in a row:
 * camera or album, then a crop request, then an upload on a background thread. cameraUri and
 * cameraFile carry the chosen image between those steps, and failures are shown as toasts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using Android.Text;
using System.Threading.Tasks;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class MineDetailActivity : BaseProtectedActivity
    {
        /// <summary>
        /// Request codes for the avatar flow. They share one switch in OnActivityResult with the
        /// ActivityRequestCode values and 11008, so they must all be distinct; a duplicate case
        /// label would not compile.
        /// </summary>
        private const int requestCodeCamera = 100;
        private const int requestCodeAlbums = 101;
        private const int cropImage = 102;
        private ImageView myIcon;
        private TextView nickName;
        private TextView phoNo;
        private TextView uxCode;
        private TextView descText;
        private TextView regionText;
        private TextView usercode ;
        private TextView userCodeLabel;
        /// <summary>
        /// Built on the first avatar click and reused, so the item-click handler is attached only
        /// once.
        /// </summary>
        private BottomDialogUtil popUtil;
        private Android.OS.Handler handler;
        private HomeButton homeBtn;
        private RelativeLayout descLayout;
        private RelativeLayout regionLayout;
        private RelativeLayout nameLayout;
        private RelativeLayout phoLayout;
        private RelativeLayout accAndPsdLayout;
        private RelativeLayout MyQRLayout;
        private RelativeLayout usercodeLayout;
        private RelativeLayout addressLayout;
        /// <summary>
        /// Holds the option labels. List_ItemClick reads the tapped label back by position and
        /// switches on its text, so these strings and the case labels must match exactly.
        /// </summary>
        private ConnerTextAdapter adapter;
        /// <summary>
        /// Before launching the camera this is set to the capture file; after an album pick it
        /// becomes the picked image's Uri. Either way, the crop request reads it.
        /// </summary>
        private Android.Net.Uri cameraUri;
        /// <summary>
        /// The temporary capture file. It is deleted once the crop result arrives.
        /// </summary>
        private Java.IO.File cameraFile;

        /// <summary>
        /// Any exception during setup, such as a missing view id, shows a dialog that cannot be
        /// cancelled and whose action finishes the activity. FindViews must run before InitDatas,
        /// because InitDatas writes to the fields FindViews assigns.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                // Create your application here
                SetContentView(Resource.Layout.MineDetail);
                this.FindViews();
                this.InitDatas();

            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", this.Finish, false);
            }
        }

        protected override long GetPageId()
        {
            return 4000001L;
        }

        /// <summary>
        /// Binds every view and attaches click handlers. All editable rows share Layout_Click,
        /// which tells them apart by view Id.
        /// </summary>
        private void FindViews()
        {
            this.myIcon = this.FindViewById<ImageView>(Resource.Id.myIcon);
            this.myIcon.Click += myIcon_Click;

            this.userCodeLabel = this.FindViewById<TextView>(Resource.Id.userCodeLabel);
            this.userCodeLabel.Text = "优信号";
            this.nickName = this.FindViewById<TextView>(Resource.Id.nickName);
            this.phoNo = this.FindViewById<TextView>(Resource.Id.phoNo);
            this.uxCode = this.FindViewById<TextView>(Resource.Id.uxCode);
            this.descText = this.FindViewById<TextView>(Resource.Id.descText);
            this.regionText = this.FindViewById<TextView>(Resource.Id.regionText);
            this.usercode = this.FindViewById<TextView>(Resource.Id.usercode);
            this.homeBtn = this.FindViewById<HomeButton>(Resource.Id.homeBtn);
            this.homeBtn.Click += (param0, param1) => this.Finish();

            this.descLayout = this.FindViewById<RelativeLayout>(Resource.Id.descLayout);
            this.descLayout.Click += this.Layout_Click;

            this.regionLayout = this.FindViewById<RelativeLayout>(Resource.Id.regionLayout);
            this.regionLayout.Click += this.Layout_Click;

            this.nameLayout = this.FindViewById<RelativeLayout>(Resource.Id.nameLayout);
            this.nameLayout.Click += this.Layout_Click;

            this.phoLayout = this.FindViewById<RelativeLayout>(Resource.Id.phoLayout);
            this.phoLayout.Click += this.Layout_Click;

            this.accAndPsdLayout = this.FindViewById<RelativeLayout>(Resource.Id.accAndPsdLayout);
            this.accAndPsdLayout.Click += this.Layout_Click;

            this.MyQRLayout = this.FindViewById<RelativeLayout>(Resource.Id.MyQRLayout);
            this.MyQRLayout.Click += this.Layout_Click;

            this.usercodeLayout = this.FindViewById<RelativeLayout>(Resource.Id.usercodeLayout);
            // The user-code row gets a click handler only while the code still equals the mobile
            // number. Otherwise the row is shown but does nothing, so the usercodeLayout branch in
            // Layout_Click is reachable only in that state.
            if (AppData.Main.CurrUser.UserCode == AppData.Main.CurrUser.MobileNo)
            {
                this.usercodeLayout.Click += this.Layout_Click;
            }

            this.addressLayout = this.FindViewById<RelativeLayout>(Resource.Id.addressLayout);
            this.addressLayout.Click += this.Layout_Click;
        }

        /// <summary>
        /// Dispatches on the sender's view Id. The user-code, description, region, name and phone
        /// rows expect a result back in OnActivityResult. The account/password and address screens
        /// are started without a result. Errors thrown while starting a screen become an info
        /// toast.
        /// </summary>
        private void Layout_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = (View)sender;
                if (btn.Id == Resource.Id.usercodeLayout)
                {
                    // 11008 is this request's code, and OnActivityResult matches it in its own
                    // case to call SetUserCode.
                    IntentUtil.RunToAddStringActivity(this, "修改优信号", "优信号", 11008, false, AppData.Main.CurrUser.UserCode, "请输入您的优信号", InputTypes.Null, "确定", "", true, "", "", InputTypes.Null);
                }
                else if (btn.Id == Resource.Id.descLayout)
                {
                    IntentUtil.RunToModifyString(this, this.GetString(Resource.String.base_description), ActivityRequestCode.RequestModifyDescCode, 22, AppData.Main.CurrUser.UserDesc);
                }
                else if (btn.Id == Resource.Id.regionLayout)
                {
                    IntentUtil.RunToSetRegion(this
                        , ActivityRequestCode.RequestRegionCode);
                }
                else if (btn.Id == Resource.Id.nameLayout)
                {
                    IntentUtil.RunToAddStringActivity(this, "修改用户名", "真实姓名", ActivityRequestCode.RequestNameCode, false, AppData.Main.CurrUser.UserName, "请输入您的真实姓名", InputTypes.Null, "确定", "", true, "", "", InputTypes.Null);
                }
                else if (btn.Id == Resource.Id.phoLayout)
                {
                    var input_pho = new Intent(this, typeof(MyDetailInputPhoActivity));
                    StartActivityForResult(input_pho, ActivityRequestCode.RequestPhoneCode);
                    // Applied right after the start call so the new screen slides in while this
                    // one holds still.
                    this.OverridePendingTransition(Resource.Animation.new_slide_left_in, Resource.Animation.new_hold);
                }
                else if (btn.Id == Resource.Id.accAndPsdLayout)
                {
                    var accAndPsd = new Intent(this, typeof(MineDetailAccAndPsdActivity));
                    this.StartActivity(accAndPsd);
                    this.OverridePendingTransition(Resource.Animation.new_slide_left_in, Resource.Animation.new_hold);
                }
                else if (btn.Id == Resource.Id.MyQRLayout)
                {
                    // Builds the current user's contact record and turns it into the QR payload
                    // string. The QR screen gets that string together with the head picture.
                    var contact = ContactBL.GetInstance().GetUserInfoForContactUI(AppData.Main.CurrUser.UserID, 0, "");
                    string QRContact = QrCodeBL.GetInstance().GetQrContact(contact);
                    string showCodeDesc = "用优信扫一扫上面的二维码图案，加我优信";
                    IntentUtil.RunQRCodeActivity(this, "二维码名片", "返回", QRContact, AppData.Main.CurrUser.HeadPic, showCodeDesc);
                }
                else if (btn.Id == Resource.Id.addressLayout)
                {
                    var adrList = new Intent(this, typeof(MineAdrListActivity));
                    this.StartActivity(adrList);
                    this.OverridePendingTransition(Resource.Animation.new_slide_left_in, Resource.Animation.new_hold);
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        /// <summary>
        /// Reads CurrUser once. Later edits do not reread it; each setter writes its own label
        /// after a successful call. uxCode and usercode both start from UserCode, but only usercode
        /// is changed by SetUserCode.
        /// </summary>
        private void InitDatas()
        {
            ImageLoaderManager.Instance().LoadAvatar(myIcon, AppData.Main.CurrUser.HeadPic);
            this.nickName.Text = AppData.Main.CurrUser.UserName;
            this.phoNo.Text = AppData.Main.CurrUser.MobileNo;
            this.uxCode.Text = AppData.Main.CurrUser.UserCode;
            this.descText.Text = AppData.Main.CurrUser.UserDesc;
            this.regionText.Text = AppData.Main.CurrUser.RegionName;
            this.usercode.Text = AppData.Main.CurrUser.UserCode;
        }

        /// <summary>
        /// The two-option bottom dialog is created lazily and shown on every tap of the avatar.
        /// </summary>
        private void myIcon_Click(object sender, EventArgs e)
        {
            if (this.popUtil == null)
            {
                this.popUtil = new BottomDialogUtil(this);
                this.adapter = new ConnerTextAdapter(this, new string[] { "拍照", "相册" });
                this.popUtil.List.Adapter = this.adapter;
                this.popUtil.List.ItemClick += this.List_ItemClick;
            }
            this.popUtil.ShowDialog();
        }
        /// <summary>
        /// The finally block hides the dialog on every path, including the early return and any
        /// exception.
        /// </summary>
        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var select_item = this.adapter.DataList[e.Position];
                switch (select_item)
                {
                    case "拍照":
                        // The capture file is named from the current time down to the second, with
                        // a .jpg extension, inside Util.CachePath.
                        this.cameraFile = IntentUtil.CreateUri(this, Util.CachePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                        // A null result means no file was made. The camera is not launched, and
                        // finally still closes the dialog.
                        if (this.cameraFile == null)
                        {
                            return;
                        }
                        this.cameraUri = Android.Net.Uri.FromFile(this.cameraFile);
                        IntentUtil.RunToTakePhoto(this, cameraUri, requestCodeCamera);
                        break;
                    case "相册":
                        IntentUtil.RunToAlbums(this, requestCodeAlbums);
                        break;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                this.popUtil.HideDialog();
            }
        }
        /// <summary>
        /// Because this is async void, exceptions from the awaited setters and the region call are
        /// caught here and shown as a toast instead of escaping. Only results equal to -1,
        /// Android's Result.Ok, are handled; cancelled results skip the whole switch, including the
        /// base call.
        /// </summary>
        protected async override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                if ((int)resultCode == -1)
                {
                    base.OnActivityResult(requestCode, resultCode, data);
                    switch (requestCode)
                    {
                        case requestCodeAlbums:
                            // The picked image's Uri replaces cameraUri, so the crop step takes
                            // the same input for both sources.
                            this.cameraUri = data.Data;
                            IntentUtil.CropIntent(this, cropImage, this.cameraUri, 1, 1, 60, 60);
                            break;
                        case requestCodeCamera:
                            // The camera writes to the Uri set before launch, so the stored
                            // cameraUri is cropped rather than anything in data.
                            IntentUtil.CropIntent(this, cropImage, this.cameraUri, 1, 1, 60, 60);
                            break;
                        case cropImage:
                            // The cropped bitmap arrives as the "data" parcelable. The temporary
                            // capture file is deleted before the upload starts.
                            if (data != null && data.Extras != null)
                            {
                                var bit = (Android.Graphics.Bitmap)data.Extras.GetParcelable("data");
                                FileUtil.DeletFile(this.cameraFile);
                                this.UploadAvatar(bit);
                            }
                            break;
                        case ActivityRequestCode.RequestModifyDescCode:
                            var desc = data.GetStringExtra("StringExtraReturnKey");
                            await this.SetUserDesc(desc);
                            break;
                        case ActivityRequestCode.RequestRegionCode:
                            // The region id defaults to 0 if it is missing. The label takes the
                            // new name before the server call, so a nonzero Ret shows the error
                            // toast while the new text stays on screen.
                            var regionID = data.GetLongExtra("RegionIDKey", 0);
                            this.regionText.Text = data.GetStringExtra("RegionNameKey");
                            var apiResult = await UserBL.GetInstance().SetUserRegionAsync(regionID, this.regionText.Text);
                            if (apiResult.Ret != 0)
                            {
                                throw new OperationException(apiResult.Message);
                            }
                            break;
                        case ActivityRequestCode.RequestPhoneCode:
                            // The phone branch only updates the label; unlike the other edits, no
                            // UserBL call is made here.
                            var phone = data.GetStringExtra("StringExtraReturnKey");
                            this.phoNo.Text = phone;
                            break;
                        case ActivityRequestCode.RequestNameCode:
                            var name = data.GetStringExtra("StringExtraReturnKey");
                            await this.SetUserName(name);
                            break;
                        case 11008:
                            var tempUserCode = data.GetStringExtra("StringExtraReturnKey");
                            await this.SetUserCode(tempUserCode);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ec)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ec), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }
        /// <summary>
        /// Runs the upload on a new thread, awaiting calls inside an async lambda. It builds a
        /// timestamped cache path, wraps it as image content, uploads the compressed bitmap, and
        /// then sets the returned thumbnail as the head picture. Only then does it swap the icon,
        /// on the UI thread. If Data is null or ThumbImg is empty, it stops quietly without a
        /// toast.
        /// </summary>
        private void UploadAvatar(Android.Graphics.Bitmap bitmap)
        {
            Thread thread = new Thread(async () =>
            {
                try
                {
                    var filePath = System.IO.Path.Combine(Util.CachePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                    var pic = PMEntityCreater.GetLocalImageContent(filePath);
                    var result = await UserBL.GetInstance().UploadAvatar(pic, new BitmapCompressProcess(bitmap));
                    if (result.Ret != 0)
                    {
                        throw new OperationException("上传头像失败:" + result.Message);
                    }
                    if (result.Data != null && !string.IsNullOrEmpty(result.Data.ThumbImg))
                    {
                        var tempResult = await UserBL.GetInstance().SetUserHeadPicAsync(result.Data.ThumbImg);
                        if (tempResult.Ret != 0)
                        {
                            throw new OperationException(result.Message);
                        }
                        AppUtil.RunActionOnUIThread(this, () =>
                        {
                            this.myIcon.SetImageBitmap(bitmap);
                        });
                    }
                }
                catch (Exception)
                {
                    if (this != null)
                    {
                        this.RunOnUiThread(() =>
                        {
                            BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast("设置头像失败", BasedComs.Droid.ToolTips.MessageType.Info);
                        });
                    }
                }
            });
            thread.Start();
        }
        /// <summary>
        /// Sends the new description. A nonzero Ret becomes an OperationException carrying the
        /// server message, which is rethrown to OnActivityResult's toast. The label changes only on
        /// success.
        /// </summary>
        private async Task SetUserDesc(string desc)
        {
            try
            {
                var apiResult = await UserBL.GetInstance().SetUserDescAsync(desc);
                if (apiResult.Ret != 0)
                {
                    throw new OperationException(apiResult.Message);
                }
                this.descText.Text = desc;
            }
            catch (Exception ec)
            {
                throw;
            }
        }
        /// <summary>
        /// Same pattern as SetUserDesc: the name is saved through UserBL, and nickName updates only
        /// when Ret is 0.
        /// </summary>
        private async Task SetUserName(string name)
        {
            try
            {
                var apiResult = await UserBL.GetInstance().SetUserNameAsync(name);
                if (apiResult.Ret != 0)
                {
                    throw new OperationException(apiResult.Message);
                }
                this.nickName.Text = name;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Changes the user code on the server and updates only the usercode label on success.
        /// Errors surface through the caller's catch block.
        /// </summary>
        public async Task SetUserCode(string code)
        {
            try
            {
                var apiResult = await UserBL.GetInstance().ChangeUserCodeAsync(code);
                if (apiResult.Ret != 0)
                {
                    throw new OperationException(apiResult.Message);
                }
                this.usercode.Text = code;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Every exit plays the slide-out animation, whether it comes from the home button, the
        /// init-failure dialog or elsewhere, because the transition is set right after base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.new_slide_left_out, Resource.Animation.new_slide_right_in);
        }
    }
}
