/*
 * A screen for writing a reply to an Info item: the reply target, the role and a JSON-serialized
 * Info are read from the intent, and the text box, image grid and bottom emoji panel are wired up.
 * Images come from the camera or the multi-image selector and come back through OnActivityResult;
 * the grid is also refreshed whenever the shared MISBL singleton raises OnDataChangHandler.
 * Sending builds an InfoComment from the text and the local-path grid images, uploads it with an
 * AppFileCompressProcess, and returns the sent comment as JSON with Result.Ok. OnDestroy undoes
 * the MISBL subscription made in OnCreate and clears MISBL, so the selection does not carry over
 * to the next reply screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.BL;
using Java.IO;
using Android.Net;
using ZXing.Mobile;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = (SoftInput.AdjustResize | SoftInput.StateAlwaysHidden), Label = "My Activity")]
    public class InfoReplyActivity : BaseProtectedActivity, GridVisibilityListener, PMEmojCreator.IEmojiClickListener,IEditTap
    {
        #region 成员

        /// <summary>
        /// Request codes that OnActivityResult matches to tell a camera result from a multi-image
        /// selector result.
        /// </summary>
        private const int CameraWithDataRequestCode = 100;
        private const int MulImgSelectorRequestCode = 103;

        /// <summary>
        /// The image limit is passed to the grid adapter and the selector, and is checked again in
        /// TakePhoto and in the grid click handler.
        /// </summary>
        private int MaxImageCount = 4;

        private HomeButton homeBtn;
        private TextView titleText;
        private Button sendBtn;

        //bottom views
        private Button byTakePho;
        private Button byAlbums;
        private Button byEmoji;
        private MyInputEdit editContent;
        private UxGridView imgGrid;
        private GridThumImgAdpter gridAdapter;

        private RelativeLayout rootContent;

        /// <summary>
        /// replyID is compared with info.InfoID when sending, to choose between replying to the
        /// info itself and replying to a person.
        /// </summary>
        private long replyID;
        private long MyRoleID;
        private string RvName;

        private Info info;

        private AppFileCompressProcess pmFileStream;

        /// <summary>
        /// Kept as fields because the camera result comes back later in OnActivityResult, which
        /// needs cameraUri to register the photo.
        /// </summary>
        private Java.IO.File cameraFile;
        private Android.Net.Uri cameraUri;  


        private PMEmojCreator emojiCreator;

        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // The order matters: GetExtra fills info and replyID before anything can send, and
                // InitGridView creates gridAdapter, which the send, click and result handlers all
                // use.
                SetContentView(Resource.Layout.inforeply);

                GetExtra();

                FindViews();

                InitGridView();

                // This subscription is removed in OnDestroy. Without that, the singleton would
                // keep this activity alive and call into a dead grid.
                MISBL.GetInstance().OnDataChangHandler += InfoReplyActivity_OnDataChangHandler;
            }
            catch (Exception ex)
            {
                //Android估计是进程销毁重建，导致静态变量清空
                SetContentView(Resource.Layout.alertpage_nodata);
                // This is a local variable, separate from the field; only the fallback page's
                // button is wired, and it just closes the screen.
                var homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
                homeBtn.Click += (param0, param1) => { this.Finish(); };
            }
        }

        void InfoReplyActivity_OnDataChangHandler(object sender, string picPth)
        {
            // MISBL can raise this event from another thread, so the adapter update is posted to
            // the UI thread. Errors are logged, not shown.
            AppUtil.RunActionOnUIThread(this, () =>
            {
                try
                {
                    gridAdapter.UpdateDataSource();
                }
                catch (Exception ex)
                {
                    JG.AppCore.Util.LogException("图片OnDataChangHandler处理异常:", ex);
                }
            });
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += (param0, param1) => { this.Finish(); };

            titleText = FindViewById<TextView>(Resource.Id.title_text);
            RvName = Intent.GetStringExtra("UserNameKey");
            // The title is built from the "UserNameKey" extra. RvName is also sent as the reply-to
            // name when the reply targets a person.
            titleText.Text = string.Format("回复{0}", RvName);

            sendBtn = FindViewById<Button>(Resource.Id.send_btn);
            sendBtn.Click += sendBtn_Click;

            editContent = FindViewById<MyInputEdit>(Resource.Id.editContent);

            editContent.SetOnEditTapListener(this);
            editContent.TextChanged += editContent_TextChanged;

            InitBottomViews();
        }

        private void GetExtra()
        {
            // Both IDs default to 0 when the extra is missing.
            replyID = Intent.GetLongExtra("ReplyToIdKey", 0);
            MyRoleID = Intent.GetLongExtra("RoleIdKey", 0);

            string jsonStr = Intent.GetStringExtra("StringExtraKey");
            info = ContentBL.GetInfoFromJson(jsonStr);

            // A null info only shows a dialog that cannot be cancelled and whose button finishes
            // the activity; OnCreate carries on building the views underneath it.
            if (info == null)
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this)
                    .ShowNoCancel("数据错误", () => { this.Finish(); }, false);
            }
        }

        #region 点击发送按钮
        /// <summary>
        /// The button is disabled for the whole async send so it cannot be pressed twice. The
        /// finally block re-enables it and hides the progress dialog on both success and failure.
        /// Any exception from building, checking or sending ends up as a toast, and the screen
        /// stays open.
        /// </summary>
        async void sendBtn_Click(object sender, EventArgs e)
        {
            sendBtn.Enabled = false;

            var sending = BasedComs.Droid.ToolTips.MsgDialog.Builder(this);
            try
            {
                sending.ShowProgress("发送中...");

                // If replyID equals info.InfoID, the comment replies to the info itself, so it
                // gets reply-to ID 0 and an empty name. For example, InfoID 42 with replyID 42
                // gives (0, ""); replyID 7 gives (7, RvName).
                InfoComment cmt = InfoBL.GetInstance().CreateNewInfoComment(
                    info.CompanyID,  //CompanyID
                    info.InfoID,
                    (replyID == info.InfoID) ? 0 : replyID, //ReplyToInfoRoleId
                    MyRoleID,
                    (replyID == info.InfoID) ? "" : RvName);  //ReplyTo

                cmt.InfoCmtContent = PrepareCommentContent();  //添加评论内容
                InfoBL.GetInstance().CheckInfoCommentBeforeSend(cmt);  //发送前检查


                // The compress process is created once, on the first send, registered with the
                // PMSendQueue singleton, and reused by later sends from this activity.
                if (pmFileStream == null)
                {
                    pmFileStream = new AppFileCompressProcess(this);
                    PMSendQueue.GetInstance().SetCompressProcess(pmFileStream);
                }
                var rlt = await InfoBL.GetInstance().SendInfoCommentWithAttachment(
                                    info, cmt, pmFileStream, true);
                // A non-zero Ret is turned into an exception so its message reaches the user
                // through the same catch block.
                if (rlt.Ret != 0)
                    throw new OperationException(rlt.Msg);
                // The returned comment is serialized back to JSON under "BackDataKey" so the
                // calling activity can show it without reloading.
                string backJson = JsonHelper.GetJson<InfoComment>(rlt.Data);

                Intent intent = new Intent();
                intent.PutExtra("BackDataKey", backJson);
                this.SetResult(Result.Ok, intent);
                this.Finish();

            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg());
                
            }
            finally
            {
                sendBtn.Enabled = true;
                sending.Hide();
                
            }
        }


        /// <summary>
        /// Only grid items of type LocalPath become ImageContent entries; other types are skipped,
        /// so ImageList can have fewer entries than the grid. ImageList is assigned only when the
        /// grid has at least one item.
        /// </summary>
        private InfoCmtContent PrepareCommentContent()
        {
            InfoCmtContent infocontent = new InfoCmtContent();
            infocontent.Desc = editContent.Text;
            List<ImageItem> imgList = gridAdapter.GetDataList();
            if (imgList.Any())
            {
                infocontent.ImageList = new List<ImageContent>(imgList.Count);
                foreach (ImageItem imgItem in imgList)
                {
                    if (imgItem.ImgType == PhotoBrowserType.LocalPath)
                    {
                        ImageContent ic = new ImageContent()
                        {
                            LocalUrl = imgItem.Path
                        };
                        infocontent.ImageList.Add(ic);
                    }
                }
            }
            return infocontent;
        }
        #endregion

        #region 鍒濆鍖朑rids
        private void InitGridView()
        {
            imgGrid = FindViewById<UxGridView>(Resource.Id.uxGV);
            // The adapter is capped at MaxImageCount. Because this activity is its
            // GridVisibilityListener, the adapter decides when the grid is shown or hidden through
            // OnVisibile and OnInvisibility.
            gridAdapter = new GridThumImgAdpter(this, MaxImageCount);
            imgGrid.Adapter = gridAdapter;
            gridAdapter.SetGridVisibleListener(this);
            imgGrid.ItemClick += imgGrid_ItemClick;
        }
        #endregion

        void byTakePho_Click(object sender, EventArgs e)
        {
            try
            {
                TakePhoto();
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg());
            }
        }

        private void TakePhoto()
        {
            // The limit is checked here because TakePhoto is reached both from the bottom button
            // and from the grid's add cell.
            if (gridAdapter.ImgCount() >= MaxImageCount)
            {
                Toast.MakeText(this, string.Format("最多添加{0}张图片", MaxImageCount), ToastLength.Short).Show();
                return;
            }
            String state = Android.OS.Environment.ExternalStorageState;
            bool isHave = state.Equals(Android.OS.Environment.MediaMounted);
            // Photos go to DCIM/SELVADEX/ on external storage when it is mounted; otherwise they
            // go to the app's MyDocumentsPath. The file name is a yyyyMMddHHmmss timestamp plus
            // ".jpg".
            string pth = isHave ? System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory + "", Android.OS.Environment.DirectoryDcim, "SELVADEX/")
                            : JG.AppCore.Util.MyDocumentsPath;

            cameraFile = IntentUtil.CreateUri(this, pth, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
            // If the file could not be created, the method returns without any message.
            if (cameraFile == null)
            {
                return;
            }
            cameraUri = Android.Net.Uri.FromFile(cameraFile);
            IntentUtil.RunToTakePhoto(this, cameraUri, CameraWithDataRequestCode);
        }

        void imgGrid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // While under the limit, the last cell is treated as the "add" cell and opens a
                // choice between camera and albums. For example, with 2 images and Count 3,
                // position 2 opens the chooser. At 4 images every cell opens the browser.
                if (gridAdapter.ImgCount() < MaxImageCount && e.Position == gridAdapter.Count - 1)
                {
                    new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).Show(
                        "提示", "请选择添加方式！", "拍照", "相册",
                            () =>
                            {
                                TakePhoto();
                            },
                            () =>
                            {

                                IntentUtil.RunToMulImgSelectActivity(this, MulImgSelectorRequestCode, MaxImageCount);
                            }, true
                        );

                }
                else
                {
                    // The browser gets every grid item, starts at the tapped position, and may
                    // delete items.
                    ScanEntity entity = new ScanEntity();
                    entity.FirstShowPosition = e.Position;
                    entity.ActionList = null;
                    entity.DataList = new List<ScanItem>(gridAdapter.ImgCount());
                    entity.IsCanDel = true;
                    foreach (ImageItem item in gridAdapter.GetDataList())
                    {
                        ScanItem si = new ScanItem();
                        si.DefaultPath = item.Path;
                        si.DataType = item.ImgType;
                        entity.DataList.Add(si);
                    }
                    IntentUtil.StartPhotoBrowser(this, entity);
                }

            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg());
            }
        }


        private void editContent_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Up)
            {
                if (rootContent.Visibility == ViewStates.Visible)
                {
                    rootContent.Visibility = ViewStates.Gone;
                }
            }
            else if (e.Event.Action == MotionEventActions.Down)
            {
                Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)
                    this.GetSystemService(Context.InputMethodService);
                imm.ShowSoftInput(editContent, Android.Views.InputMethods.ShowFlags.Forced);
            }
        }

        /// <summary>
        /// Called by MyInputEdit through IEditTap when the text box is tapped; it hides the bottom
        /// panel so the keyboard takes its place.
        /// </summary>
        public void OnEditTap()
        {
            if (rootContent.Visibility == ViewStates.Visible)
            {
                rootContent.Visibility = ViewStates.Gone;
            }
        }
        #region 初始化底部按钮
        private void InitBottomViews()
        {
            rootContent = FindViewById<RelativeLayout>(Resource.Id.root_content);

            byTakePho = FindViewById<Button>(Resource.Id.btn_by_take_pho);
            byTakePho.Click += byTakePho_Click;

            byAlbums = FindViewById<Button>(Resource.Id.btn_by_albums);
            // The selector receives MaxImageCount; its result is handled by the
            // MulImgSelectorRequestCode case, which re-reads the grid's data.
            byAlbums.Click += (param0, param1) =>
            {
                try
                {
                    IntentUtil.RunToMulImgSelectActivity(this, MulImgSelectorRequestCode, MaxImageCount);
                }
                catch (Exception ex)
                {
                    BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg());
                }
            };

            byEmoji = FindViewById<Button>(Resource.Id.btn_by_emoji);
            byEmoji.Click += (param0, param1) =>
            {
                try
                {
                    AddFacePanel();
                }
                catch (Exception ex)
                {
                    BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg());
                }
            };
        }
        #endregion

        #region 表情面板
        void editContent_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // The send button is visible only while the text is non-empty; on an empty text it
            // becomes Invisible, not Gone, so the title bar layout keeps its size.
            sendBtn.Visibility = editContent.Text.Length > 0 ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// This has three cases. If the panel is hidden, it shows the emoji view. If the panel is
        /// already showing the emoji view (tag "EmojTag"), it hides the panel. If the panel holds
        /// another tagged view, it swaps in the emoji view. The emoji creator is built on first use
        /// only.
        /// </summary>
        private void AddFacePanel()
        {
            if (emojiCreator == null)
                InitEmojiCreator();

            if(rootContent.Visibility==ViewStates.Gone)
            {
                rootContent.Visibility = ViewStates.Visible;
                AddBottomView(emojiCreator.GetView(), "EmojTag");
                editContent.RequestFocus();
                editContent.RequestFocusFromTouch();
            }
            else if (((string)rootContent.Tag).Equals("EmojTag"))
            {
                rootContent.Visibility = ViewStates.Gone;
                CommonUtils.ShowKeyboard(this, editContent);
                editContent.RequestFocus();
                editContent.RequestFocusFromTouch();
            }
            else
            {
                AddBottomView(emojiCreator.GetView(), "EmojTag");
                editContent.RequestFocus();
                editContent.RequestFocusFromTouch();
                rootContent.Visibility = ViewStates.Visible;
            }
            CommonUtils.CloseKeyboard(this);
        }

        private void InitEmojiCreator()
        {
            
            emojiCreator = new PMEmojCreator(this, this);
            emojiCreator.Init();
        }
        /// <summary>
        /// rootContent.Tag records which view the panel holds. If the same tag is requested again,
        /// nothing happens; a different tag replaces all children before the new view is inserted
        /// at index 0.
        /// </summary>
        private void AddBottomView(View view, string tag)
        {
            if (rootContent.ChildCount > 0)
            {
                if (((string)rootContent.Tag).Equals(tag))
                    return;
                else
                    RemoveBottomView();
            }
            rootContent.AddView(view, 0);
            rootContent.Tag = tag;
        }

        private void RemoveBottomView()
        {
            rootContent.RemoveAllViews();
            rootContent.Tag = null;
        }


        /// <summary>
        /// The emoji's code text is inserted at the caret, then the whole text is re-rendered
        /// through TransEmoji and the caret is moved past the inserted code. For example, a caret
        /// at 3 with a 4-character code ends at 7.
        /// </summary>
        public void OnEmojiClick(Emoji emoji)
        {
            int index = editContent.SelectionStart;
            editContent.EditableText.Insert(index, new MyCharSequence(emoji.value));
            editContent.TextFormatted = EmojiTools.TransEmoji(this, editContent.Text);
            editContent.SetSelection(index + emoji.value.Length);
        }

        /// <summary>
        /// Nothing happens at the start of the text. Otherwise the new caret is the old caret minus
        /// the number of characters DelEmoji removed, clamped to the text length range. For
        /// example, length 10 with the caret at 6, after deleting a 4-character code the length is
        /// 6 and the caret is 6 - (10 - 6) = 2.
        /// </summary>
        public void OnDeleClick()
        {
            int index = editContent.SelectionStart;
            int len = editContent.Text.Length;
            if (index <= 0) return;
            editContent.TextFormatted = EmojiTools.DelEmoji(this, editContent.Text, index);
            int tmp = index - (len - editContent.Text.Length);
            tmp = tmp < 0 ? 0 : tmp;
            if (tmp > editContent.Text.Length)
                tmp = editContent.Text.Length;
            editContent.SetSelection(tmp);
        }
        #endregion
         
        #region IGridListener 回调
        public void OnInvisibility()
        {
            imgGrid.Visibility = ViewStates.Gone;
        }

        public void OnVisibile()
        {
            imgGrid.Visibility = ViewStates.Visible;
        }

        #endregion 

        /// <summary>
        /// Cancelled or failed results are ignored, and unknown request codes do nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok)
                return;

            switch (requestCode)
            {
                case CameraWithDataRequestCode:
                    {
                        // The camera writes to cameraUri, so that URI is registered with MISBL
                        // before the grid refreshes to show the new photo.
                        MISBL.GetInstance().AddSelectedItem(cameraUri, this);
                        gridAdapter.RefreshByAdd();

                        break;
                    }
                case MulImgSelectorRequestCode:  //多图片选择
                    {
                        gridAdapter.UpdateDataSource();
                        break;
                    }
            }
        }

        protected override void OnDestroy()
        {
            // Clearing happens before unsubscribing, so any change event raised by Clear can still
            // reach this activity.
            ClearInfoExtra();
            MISBL.GetInstance().OnDataChangHandler -= InfoReplyActivity_OnDataChangHandler;
            base.OnDestroy();
        }

        //打开了发评论界面后,按后退键销毁时 释放相关内存
        private void ClearInfoExtra()
        {
            // MISBL is a shared singleton, so clearing it here empties the selection for the next
            // screen. After that, a managed and a Java garbage collection are both requested.
            MISBL.GetInstance().Clear();

            System.GC.Collect();
            Java.Lang.JavaSystem.Gc();
        }

        /// <summary>
        /// Every way of closing (home button, successful send, error dialog) goes through here, so
        /// each plays the same slide-out animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.pm_push_left_in, Resource.Animation.pm_push_right_out);
        }
    }
}
