/*
 * Composes and sends an info message. The Info passed as JSON in the intent fills the text box,
 * the forwarded-content preview, the subject row and the recipient names, and it is the object
 * that is edited. The user can add up to MaxImageCount images by camera or multi-image picker, and
 * can insert emoji from a bottom panel. The image grid is refreshed from the MISBL singleton's
 * data-change event and from camera (100) and picker (103) results, and recipients are kept in
 * ContactBL's static selection map. On send, the text, grid and recipients are copied back into
 * the Info, which is checked by InfoBL, queued on InfoSendQueue, and then the screen closes; going
 * back with content offers to save a draft, and OnDestroy empties both shared selections.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using System;
using System.Collections.Generic;
using System.Linq;
using SELVADEX.BL;

using Android.Views;
using JG.AppCore;
using BasedComs.Droid.Managers;

namespace SELVADEX.APP
{
    /// <summary>
    /// The screen is locked to portrait; the soft keyboard pans the window and starts hidden.
    /// </summary>
    [Activity(Label="InfoSendActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class InfoSendActivity : AutoCloseSenderActivity, GridVisibilityListener,PMEmojCreator.IEmojiClickListener,IEditTap
    {
        /// <summary>
        /// Tag stored on rootContent to record that the emoji view is the one currently in it;
        /// AddFacePanel and AddBottomView compare against it.
        /// </summary>
        public const string EmojTag = "EmojTag";
        public const string MoreTag = "MoreTag";
        /// <summary>
        /// Image limit, passed to the grid adapter and the multi-image picker and checked in
        /// TakePhoto and the grid click handler.
        /// </summary>
        public int MaxImageCount = 9;

        HomeButton homeBtn;
        TextView titleText;

        LinearLayout contactLayout;
        Button sendBtn;
        Button selectContact;
        TextView contactText;

        RelativeLayout contentLayout;
        MyInputEdit editContent;

        UxGridView imgGrid;

        LinearLayout kemuLayout;
        Button selectClass;
        TextView classText;

        GridThumImgAdpter gridAdapter;

        Button byTakePho;
        Button byAlbums;
        Button byFile;
        Button byEmoji;
        Button byMore;

        RelativeLayout rootContent;

        TextView editCountTip;

        CheckBox editStatus;

        /// <summary>
        /// Info being edited; parsed from the intent in Init and filled in place by
        /// PrepareInfoContent before it is queued or saved as a draft.
        /// </summary>
        SELVADEX.BL.Info mInfo;

        /// <summary>
        /// Camera target file and its file URI; set in TakePhoto, read when result 100 arrives, and
        /// cleared when starting the capture throws.
        /// </summary>
        Java.IO.File cameraFile;
        Android.Net.Uri cameraUri;
        /// <summary>
        /// Created lazily on the first press of the emoji button.
        /// </summary>
        PMEmojCreator emojiCreator;   

        /// <summary>
        /// Created on the first successful send and handed to the InfoSendQueue singleton.
        /// </summary>
        AppFileCompressProcess pmFileProcess;

        /// <summary>
        /// Back-confirmation dialog and its two-item adapter, built on first need and reused
        /// afterwards.
        /// </summary>
        BottomDialogUtil popUtil;
        ConnerTextAdapter adapter;

        /// <summary>
        /// Order matters: FindViews binds the views that Init writes into, and InitGridView needs
        /// mInfo from Init. Any exception, including missing or unparsable intent data thrown by
        /// Init, switches to the error layout, whose up-button only closes the screen, and the
        /// data-change subscription is then skipped.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.InfoSendLayout);
                this.FindViews();
                this.Init();
                this.InitGridView();
                // Subscribes to the singleton's event; OnDestroy removes an equal delegate so the
                // singleton stops calling this activity once it is destroyed.
                MISBL.GetInstance().OnDataChangHandler += new SelectedDataChangeHandler(InfoSendActivity_OnDataChangHandler);
            }
            catch (Exception ex)
            {
                SetContentView(Resource.Layout.ErrorLayout);
                HomeButton homebtn = FindViewById<HomeButton>(Resource.Id.error_up_button);
                homebtn.Click += delegate { this.Finish(); };
            }          
        }

        /// <summary>
        /// Raised by MISBL when its selected images change; the adapter refresh is posted to the UI
        /// thread, and any error is only logged.
        /// </summary>
        void InfoSendActivity_OnDataChangHandler(object sender, string picPth)
        {
            AppUtil.RunActionOnUIThread(this, () => {
                try
                {
                    gridAdapter.UpdateDataSource();
                }
                catch (Exception e)
                {
                    Util.LogException("图片OnDataChangHandler处理异常:",e);
                }
            });
        }

        /// <summary>
        /// Looks up every view once and attaches its handlers; must run right after SetContentView
        /// and before any other method reads these fields.
        /// </summary>
        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.upbutton);
            homeBtn.Click += new EventHandler(homeBtn_Click);

            titleText = FindViewById<TextView>(Resource.Id.activity_main_newinfo);

            sendBtn = FindViewById<Button>(Resource.Id.active_info_detail_back);
            sendBtn.Click += new EventHandler(sendBtn_Click);

            // The row and its button share selectClass_Click, so a tap anywhere on the subject row
            // opens the teaching-task picker; the contact row below works the same way.
            kemuLayout = FindViewById<LinearLayout>(Resource.Id.edit_layout12_r);
            kemuLayout.Click += new EventHandler(selectClass_Click);

            selectClass = FindViewById<Button>(Resource.Id.ll_edit_tonghzhi_select_team_bt);
            selectClass.Click += new EventHandler(selectClass_Click);

            classText = FindViewById<TextView>(Resource.Id.ll_edit_tonghzhi_select_team);

            contactLayout = FindViewById<LinearLayout>(Resource.Id.contacts_container);
            contactLayout.Click += new EventHandler(selectContact_Click);

            selectContact = FindViewById<Button>(Resource.Id.tongzhi_add_people);
            selectContact.Click += new EventHandler(selectContact_Click);

            contactText = FindViewById<TextView>(Resource.Id.ll_edit_tonghzhi_select_people);

            contentLayout = FindViewById<RelativeLayout>(Resource.Id.rl_tongzhi_detail_con);
            contentLayout.Click += new EventHandler(contentLayout_Click);

            editContent = FindViewById<MyInputEdit>(Resource.Id.ll_edit_tonghzhi_detail);
            editContent.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(editContent_TextChanged);
            // Taps on the text box call back OnEditTap, which hides the bottom panel.
            editContent.SetOnEditTapListener(this);


            editCountTip = FindViewById<TextView>(Resource.Id.ll_edit_linshi_wordnum);
            editStatus = FindViewById<CheckBox>(Resource.Id.rl_edit_parent_message);
            editStatus.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(editStatus_CheckedChange);

            // Binds the bottom bar as well, including rootContent, which OnResume and the emoji
            // panel rely on.
            this.InitBottomViews();
        }

        /// <summary>
        /// Throws OperationException when the intent has no "InfoDataKey" extra or its JSON yields
        /// no Info; OnCreate turns this into the error layout.
        /// </summary>
        private void Init()
        {
            if (!Intent.Extras.ContainsKey("InfoDataKey"))
                throw new OperationException("数据参数错误");
            var json = Intent.GetStringExtra("InfoDataKey");
            this.mInfo = ContentBL.GetInfoFromJson(json);
            if (this.mInfo == null)
                throw new OperationException("数据参数错误");
            titleText.Text = mInfo.InfoTypeName;

            if (this.mInfo.InfoContent != null)
            {
                if (!string.IsNullOrEmpty(this.mInfo.InfoContent.Desc))
                {
                    // The description is passed through EmojiTools.TransEmoji so that emoji codes
                    // are rendered, and the cursor is placed at the end of the text.
                    editContent.TextFormatted = EmojiTools.TransEmoji(this, this.mInfo.InfoContent.Desc);
                    editContent.SetSelection(editContent.Text.Length);
                }

                if (mInfo.InfoContent.ForwordContent != null)
                {
                    // The forward preview is a ViewStub that is inflated only when forwarded
                    // content exists; SetForwordContent looks up views that exist only after this
                    // inflation.
                    ViewStub stub = FindViewById<ViewStub>(Resource.Id.forword_stub);
                    stub.Inflate();
                    SetForwordContent(mInfo.InfoContent.ForwordContent);
                }
            }

            // The subject row is shown only when the Info already has a subject name.
            if (string.IsNullOrEmpty(this.mInfo.SubjectName))
            {
                kemuLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                kemuLayout.Visibility = ViewStates.Visible;
                classText.Text = this.mInfo.SubjectName;
            }

            // Recipients carried by the Info are loaded into ContactBL's shared selection, which
            // UpdataContactText then reads; without recipients the current selection is shown
            // unchanged.
            if (this.mInfo.InfoReceiveList != null && this.mInfo.InfoReceiveList.Count > 0)
                ContactBL.UpdateContactSelectionDataByInfo(this.mInfo.InfoReceiveList);

            UpdataContactText();
        }

        /// <summary>
        /// Fills the inflated forward preview. The thumbnail is made a square of one seventh of the
        /// screen width, so a 1080 px wide screen gives 154 px after integer division.
        /// </summary>
        private void SetForwordContent(BaseContent forwordContent)
        {
            RelativeLayout contentLayout = FindViewById<RelativeLayout>(Resource.Id.rl_my_collect_content_fxz);
            contentLayout.SetBackgroundResource(Resource.Drawable.jg_common_item_chosebg);
            contentLayout.SetPadding(8, 0, 4, 10);
            TextView forwordTitle = FindViewById<TextView>(Resource.Id.tv_my_collect_title);
            TextView forwordDesc = FindViewById<TextView>(Resource.Id.tv_my_collect_ms);
            ImageView forwordImg = FindViewById<ImageView>(Resource.Id.iv_my_collect_tp);
            global::Android.Widget.RelativeLayout.LayoutParams param = (global::Android.Widget.RelativeLayout.LayoutParams)forwordImg.LayoutParameters;
            param.Width = this.Resources.DisplayMetrics.WidthPixels / 7;
            param.Height = this.Resources.DisplayMetrics.WidthPixels / 7;
            forwordImg.LayoutParameters = param;
            forwordTitle.Text = forwordContent.Title;
            forwordDesc.Text = forwordContent.Desc;
            ImageLoaderManager.Instance().LoadSmallPic(forwordImg, forwordContent.ThumbImg);
        }

        /// <summary>
        /// Builds the name list by prefixing each selected contact's title with a comma and then
        /// dropping the first character, so titles A and B give "A,B". With no selection the text
        /// becomes empty.
        /// </summary>
        private void UpdataContactText()
        {
            string names=string.Empty;
            foreach (IContact contact in ContactBL.mContactSelectionData.Values)
                names += "," + contact.GetTitle();
            if (!string.IsNullOrEmpty(names))
                names = names.Remove(0, 1);
            contactText.Text = names;
        }

        /// <summary>
        /// Turns the Info's existing images into ImageItem entries numbered from 1. The list is
        /// stored in MISBL.SelectedListItems before the grid adapter is created.
        /// </summary>
        private void InitGridView()
        {
            imgGrid = FindViewById<UxGridView>(Resource.Id.gridView);

            if (this.mInfo.InfoContent != null && this.mInfo.InfoContent.ImageList != null && this.mInfo.InfoContent.ImageList.Any())
            {
                List<ImageItem> list = new List<ImageItem>(this.mInfo.InfoContent.ImageList.Count);
                int id = 0;
                foreach(ImageContent ic in mInfo.InfoContent.ImageList)
                {
                    ImageItem item = new ImageItem() { IsSelect = true, Id = ++id };
                    // An image that has a thumbnail URL is shown as a web image, and its large URL
                    // is kept for the photo browser; otherwise it is shown from its local path.
                    if (!string.IsNullOrEmpty(ic.ThumbImg))
                    {
                        item.LargPath = ic.LUrl;
                        item.Path = ic.ThumbImg;
                        item.ImgType = PhotoBrowserType.HttpUrl;
                    }
                    else
                    {
                        item.Path = ic.LocalUrl;
                        item.ImgType = PhotoBrowserType.LocalPath;
                    }                  
                    list.Add(item);
                }
                    
                MISBL.GetInstance().SelectedListItems = list;
                gridAdapter = new GridThumImgAdpter(this, MaxImageCount);
                imgGrid.Adapter = gridAdapter;
                imgGrid.Visibility = ViewStates.Visible;
            }
            else
            {
                // With no existing images the grid keeps its layout visibility, and the adapter's
                // visibility listener (OnVisibile/OnInvisibility) switches it later.
                gridAdapter = new GridThumImgAdpter(this, MaxImageCount);
                imgGrid.Adapter = gridAdapter;
            }
            gridAdapter.SetGridVisibleListener(this);
            imgGrid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(imgGrid_ItemClick);
        }

        /// <summary>
        /// Hides the bottom panel each time the screen comes back to the front, for example after
        /// the camera or the picker returns.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                if (rootContent.Visibility == ViewStates.Visible)
                    rootContent.Visibility = ViewStates.Gone;
            }
            catch (Exception e)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(e), MessageType.Info);
            }
        }

        private void contentLayout_Click(object sender, EventArgs e)
        {
            try
            {
                CommonUtils.ToggleKeyboard(this);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Each toggle updates both the checkbox label and the Info's IsAllowComment flag.
        /// </summary>
        private void editStatus_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                editStatus.Text = e.IsChecked == true ? "允许留言" : "不允许留言";
                this.mInfo.IsAllowComment = e.IsChecked;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Opens the teaching-task picker for the Info's company and sender role; the chosen name
        /// comes back through OnActivityResult.
        /// </summary>
        private void selectClass_Click(object sender, EventArgs e)
        {
            try
            {
                InfoUtil.RunToSelectTeachTask(this, ActivityRequestCode.RequestTeachTaskCode, this.mInfo.CompanyID, this.mInfo.SendRoleID, "");
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Opens contact selection; on return, OnActivityResult re-reads the shared ContactBL
        /// selection.
        /// </summary>
        private void selectContact_Click(object sender, EventArgs e)
        {
            try
            {
                IntentUtil.RunSelectContactForResult(this, "更改联系人", ActivityRequestCode.ContactSelectChangeCode, ContactAdapterType.SendInfoByCompany, this.mInfo.CompanyID);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// rootContent is the bottom panel container; the file and more buttons are bound here but
        /// get no click handler.
        /// </summary>
        private void InitBottomViews()
        {
            rootContent = FindViewById<RelativeLayout>(Resource.Id.my_more_content);
            byTakePho = FindViewById<Button>(Resource.Id.my_more_category);
            byTakePho.Click += new EventHandler(byTakePho_Click);

            byAlbums = FindViewById<Button>(Resource.Id.my_more_faces);
            byAlbums.Click += delegate
            {
                try
                {
                    // 103 is the request code that OnActivityResult matches for the multi-image
                    // picker.
                    IntentUtil.RunToMulImgSelectActivity(this, 103, MaxImageCount);
                }
                catch (Exception ex)
                {
                    MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                }
            };

            byFile = FindViewById<Button>(Resource.Id.my_more_file);
            byEmoji = FindViewById<Button>(Resource.Id.my_more_faces1);
            byEmoji.Click += delegate
            {
                try
                {
                    this.AddFacePanel();
                }
                catch (Exception ex)
                {
                    MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                }
            };
            byMore = FindViewById<Button>(Resource.Id.my_more_setting);
        }

        /// <summary>
        /// If starting the capture fails, the pending camera file and URI are cleared so no stale
        /// capture target remains.
        /// </summary>
        private void byTakePho_Click(object sender, EventArgs e)
        {
            try
            {
                this.TakePhoto();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);

                if (cameraFile != null)
                {
                    cameraFile = null;
                }

                if (cameraUri != null)
                {
                    cameraUri = null;
                }
            }
        }

        /// <summary>
        /// Refuses once the grid holds MaxImageCount images. The JPEG is named from the current
        /// time to the second (yyyyMMddHHmmss) and placed under DCIM/SELVADEX when external storage
        /// is mounted, otherwise in Util.MyDocumentsPath. Nothing is launched if CreateUri returns
        /// null, and request code 100 marks the result.
        /// </summary>
        private void TakePhoto()
        {
            if (gridAdapter.ImgCount() >= MaxImageCount)
            {
                Toast.MakeText(this, string.Format("最多添加{0}张图片", MaxImageCount), ToastLength.Short).Show();
                return;
            }

            bool hasSdCard = Android.OS.Environment.ExternalStorageState.Equals("mounted");
            var path = hasSdCard ? System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.ToString(), Android.OS.Environment.DirectoryDcim, "SELVADEX/") : Util.MyDocumentsPath;
            cameraFile = IntentUtil.CreateUri(this, path, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
            if (cameraFile == null)
                return;
            cameraUri = global::Android.Net.Uri.FromFile(cameraFile);
            IntentUtil.RunToTakePhoto(this, cameraUri, 100);
        }

        /// <summary>
        /// While fewer than MaxImageCount images exist, the last cell acts as the add cell and
        /// offers camera or album. Any other cell opens every image in the photo browser at the
        /// tapped position, with deletion allowed. With 9 images the first condition fails for all
        /// cells, so each tap opens the browser.
        /// </summary>
        void imgGrid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if(gridAdapter.ImgCount()<MaxImageCount&&e.Position==gridAdapter.Count-1)
                {
                    new MyAltertDialogBuilder(this).Show("提示", "请选择添加方式！", "拍照", "相册", () => {
                        TakePhoto();
                    }, () => {
                        IntentUtil.RunToMulImgSelectActivity(this, 103, MaxImageCount);
                    },true);
                }
                else
                {
                    ScanEntity se = new ScanEntity();
                    se.FirstShowPosition = e.Position;
                    se.ActionList = null;
                    se.DataList = new List<ScanItem>(gridAdapter.ImgCount());
                    se.IsCanDel = true;
                    foreach (ImageItem item in gridAdapter.GetDataList())
                    {
                        var si = new ScanItem();
                        si.DefaultPath = item.Path;
                        si.DataType = item.ImgType;
                        // Only web images get a large URL; local images are browsed from their
                        // path.
                        if (item.ImgType == PhotoBrowserType.HttpUrl)
                            si.LargeUrl = item.LargPath;
                        se.DataList.Add(si);
                    }
                    IntentUtil.StartPhotoBrowser(this, se);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Called through the grid adapter's visibility listener to hide or show the image grid.
        /// </summary>
        public void OnInvisibility()
        {
            imgGrid.Visibility = ViewStates.Gone;
        }

        public void OnVisibile()
        {
            imgGrid.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Non-OK results, such as a cancelled camera, are ignored. For 100 the captured file URI
        /// is added to MISBL and the grid refreshed by add; for 103 the grid reloads its data
        /// source.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode != Result.Ok)
                    return;
                switch (requestCode)
                {
                    case 100:
                        MISBL.GetInstance().AddSelectedItem(cameraUri, this);
                        gridAdapter.RefreshByAdd();
                        break;
                    case 103:
                        gridAdapter.UpdateDataSource();
                        break;
                    case ActivityRequestCode.RequestTeachTaskCode:
                        // Only the displayed subject text is updated from the returned
                        // teaching-task name.
                        var teachTaskName = data.GetStringExtra("TeachTaskNameKey");
                        classText.Text = teachTaskName;
                        break;
                    case ActivityRequestCode.ContactSelectChangeCode: //重新获取联系人
                        this.UpdataContactText();
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);          
            }
        }

        /// <summary>
        /// 隐藏显示表情包
        /// </summary>
        private void AddFacePanel()
        {
            // Toggles the emoji panel. If the panel is hidden it is shown with the emoji view; if
            // the emoji view is showing it is hidden and the keyboard requested; if another view
            // is showing, the emoji view replaces it. The text box takes focus in every case.
            if (this.emojiCreator == null)
            {
                this.InitEmojiCreator();
            }
            if (this.rootContent.Visibility == ViewStates.Gone)
            { //显示
                this.rootContent.Visibility = ViewStates.Visible;
                this.AddBottomView(this.emojiCreator.GetView(), EmojTag);
                editContent.RequestFocus();
                editContent.RequestFocusFromTouch();
            }
            else if (((string)this.rootContent.Tag).Equals(EmojTag))
            {
                this.rootContent.Visibility = ViewStates.Gone;
                CommonUtils.ShowKeyboard(this, this.editContent);  //显示软键盘
                editContent.RequestFocus();
                editContent.RequestFocusFromTouch();
        
            }
            else
            {
                this.AddBottomView(this.emojiCreator.GetView(), EmojTag);
                editContent.RequestFocus();
                editContent.RequestFocusFromTouch();
                this.rootContent.Visibility = ViewStates.Visible;
            } 
            CommonUtils.CloseKeyboard(this); //隐藏软键盘  
        }
        /// <summary>
        /// 初始化表情面板
        /// </summary>
        private void InitEmojiCreator()
        {
            // The activity is both the context and the listener, so it receives OnEmojiClick and
            // OnDeleClick.
            this.emojiCreator = new PMEmojCreator(this, this);
            this.emojiCreator.Init();
        }
        /// <summary>
        /// 添加一个子项
        /// </summary>
        private void AddBottomView(View view, string tag)
        {
            // A view with the same tag already present is left in place; a different one is
            // removed first, so this method leaves at most one child in the container.
            if (rootContent.ChildCount > 0)
            {
                if (((string)rootContent.Tag).Equals(tag))
                    return;
                RemoveBottomView();
            }
            rootContent.AddView(view, 0);
            rootContent.Tag = tag;
        }
        /// <summary>
        /// 移除子项
        /// </summary>
        private void RemoveBottomView()
        {
            // The tag is cleared together with the views, so AddBottomView never matches a panel
            // that is gone.
            rootContent.RemoveAllViews();
            rootContent.Tag = null;
        }
        //表情单击事件
        public void OnEmojiClick(Emoji emoji)
        {
            // Inserts the emoji code at the cursor, re-renders the whole text so codes show as
            // emoji, and moves the cursor past the insert: cursor 5 and a 4-character code give
            // cursor 9.
            int start = editContent.SelectionStart;
            editContent.EditableText.Insert(start, new MyCharSequence(emoji.value));
            editContent.TextFormatted = EmojiTools.TransEmoji(this,editContent.Text);
            editContent.SetSelection(start + emoji.value.Length);
        }
        //表情删除事件
        public void OnDeleClick()
        {
            // Does nothing when the cursor is at the start. DelEmoji removes text before the
            // cursor, and the cursor moves back by however much the text shrank, clamped to the
            // text: cursor 10 with text going from 20 to 16 characters gives 6.
            int position = editContent.SelectionStart;
            int oldLen = editContent.Text.Length;
            if (position <= 0)
                return;
            editContent.TextFormatted = EmojiTools.DelEmoji(this, editContent.Text, position);
            int updatePos = position - (oldLen - editContent.Text.Length);
            updatePos = updatePos < 0 ? 0 : updatePos;
            updatePos = updatePos > editContent.Text.Length ? editContent.Text.Length : updatePos;
            editContent.SetSelection(updatePos);
        }

        /// <summary>
        /// The send button and the counter are visible only while the text is non-empty.
        /// </summary>
        void editContent_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                sendBtn.Visibility = editContent.Text.Length > 0 ? ViewStates.Visible : ViewStates.Invisible;
                editCountTip.Visibility = editContent.Text.Length > 0 ? ViewStates.Visible : ViewStates.Invisible;
                this.SetEditTipString(editContent.Text);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Shows the characters remaining out of 500 and turns red when the count is negative: 520
        /// characters show "-20/500" in red.
        /// </summary>
        private void SetEditTipString(string p)
        {
            int remain = 500 - p.Length;
            editCountTip.SetTextColor(this.Resources.GetColor(remain < 0 ? Resource.Color.MyRed : Resource.Color.white));
            editCountTip.Text = string.Format("{0}/{1}", remain, 500);
        }

        /// <summary>
        /// Text over 500 characters is rejected before anything changes. Otherwise the Info is
        /// filled, checked by CheckInfoBeforeSend, queued, and the screen closed. Any exception
        /// shows a toast and leaves the screen open with its content.
        /// </summary>
        void sendBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if(editContent.Text.Length>500)
                {
                    throw new OperationException("正文内容超过最大长度"+500);
                }
                this.PrepareInfoContent();
                InfoBL.GetInstance().CheckInfoBeforeSend(this.mInfo);

                // The compress process is created once per activity and set on the queue singleton
                // before the first enqueue.
                if (pmFileProcess == null)
                {
                    pmFileProcess = new AppFileCompressProcess(this);
                    InfoSendQueue.GetInstance().SetCompressProcess(pmFileProcess);
                }
                InfoSendQueue.GetInstance().EnqueueInfoTask(this.mInfo);    //加入发送队列
                Finish();
            }
            catch (Exception ex)
            {   
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }         
        }

        /// <summary>
        /// 获取界面Info内容
        /// </summary>
        private void PrepareInfoContent()
        {
            // Copies the screen into mInfo: text, images and recipients. It is used both before
            // sending and before saving a draft.
            if (this.mInfo.InfoContent == null)
                this.mInfo.InfoContent = new InfoContent();
            this.mInfo.InfoContent.Desc = editContent.Text;
            //获取已选中的图片列表
            List<ImageItem> ciList = gridAdapter.GetDataList();
            if (ciList.Any())
            {
                // If the Info already had images, local grid items become new ImageContent
                // entries, and web items reuse the original entry with the same thumbnail URL. Web
                // images removed from the grid therefore drop out, kept ones keep their stored
                // data, and unmatched ones are skipped. Without earlier images, every grid item is
                // taken as a local path.
                if(mInfo.InfoContent != null && this.mInfo.InfoContent.ImageList != null && this.mInfo.InfoContent.ImageList.Any())
                {
                    List<ImageContent> list = new List<ImageContent>(ciList.Count);
                    foreach (ImageItem item in ciList)
                    {
                        if (item.ImgType == PhotoBrowserType.LocalPath)
                        {
                            ImageContent ic = new ImageContent() { LocalUrl = item.Path };
                            list.Add(ic);
                        }
                        else if (item.ImgType == PhotoBrowserType.HttpUrl)
                        {
                            ImageContent ic = this.mInfo.InfoContent.ImageList.Find(n => n.ThumbImg == item.Path);
                            if (ic != null)
                                list.Add(ic);
                        }
                    }
                    this.mInfo.InfoContent.ImageList = list;
                }
                else
                {
                    this.mInfo.InfoContent.ImageList = new List<ImageContent>(ciList.Count);
                    foreach (ImageItem item in ciList)
                    {
                        ImageContent ic = new ImageContent() { LocalUrl = item.Path};
                        this.mInfo.InfoContent.ImageList.Add(ic);                      
                    }
                }
               
            }
            else if (this.mInfo.InfoContent != null && this.mInfo.InfoContent.ImageList != null)
            {
                // An empty grid empties any existing image list.
                this.mInfo.InfoContent.ImageList.Clear();
            }
            //获取联系
            this.mInfo.InfoReceiveList = ContactBL.GetInstance().GetInfoReceiveListFromContactSelection();
        }

        /// <summary>
        /// Clears the shared selections and then detaches from the MISBL event.
        /// </summary>
        protected override void OnDestroy()
        {
            this.ClearInfoExtra();
            MISBL.GetInstance().OnDataChangHandler -= new SelectedDataChangeHandler(InfoSendActivity_OnDataChangHandler);
            base.OnDestroy();
        }

        /// <summary>
        /// Empties ContactBL's static selection and MISBL so the next compose screen does not
        /// inherit them, then requests garbage collection on both the .NET and the Java side.
        /// </summary>
        private void ClearInfoExtra()
        {
            ContactBL.mContactSelectionData.Clear();
            MISBL.GetInstance().Clear();
            System.GC.Collect();
            Java.Lang.JavaSystem.Gc();
        }

        /// <summary>
        /// The up button follows the same rule as the back key: the confirmation dialog opens when
        /// there is content, otherwise the screen closes.
        /// </summary>
        private void homeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.BackEventHandler())
                    this.Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }    
        }

        /// <summary>
        /// A back press is consumed when BackEventHandler shows the dialog; otherwise default
        /// handling applies.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && e.Action == KeyEventActions.Down)
            {
                if (this.BackEventHandler())
                    return true;
                else
                    return base.OnKeyDown(keyCode, e);
            }
            else
                return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Shows the save/discard dialog and returns true when the text is non-empty or the grid
        /// has more than one cell; otherwise it returns false so the caller closes normally.
        /// </summary>
        private bool BackEventHandler()
        {
            if(!string.IsNullOrEmpty(editContent.Text) || gridAdapter.Count>1)
            {
                if(popUtil==null)
                {
                    popUtil = new BottomDialogUtil(this);
                    adapter = new ConnerTextAdapter(this, new string[] { "保存草稿", "不保存" });
                    popUtil.List.Adapter = adapter;
                    popUtil.List.ItemClick+=new EventHandler<AdapterView.ItemClickEventArgs>(List_ItemClick);
                }
                popUtil.ShowDialog();
                return true;
            }
            else
            {
                return false;
            }
        }

        void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Chooses by the tapped row's label: the save-draft row fills the Info and saves
                // it to drafts through PBBL with SendState.None before closing, and the other row
                // closes without saving.
                switch (adapter.DataList[e.Position])
                {
                    case "保存草稿":
                        this.PrepareInfoContent();
                        PBBL.GetInstance().SaveInfoToDraft(this.mInfo,SendState.None);
                        Finish();
                        break;
                    case "不保存":
                        Finish();
                        break;
                }
                popUtil.HideDialog();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        public void OnEditTap()
        {
            // Hides the bottom panel when the text box is tapped.
            if (rootContent.Visibility == ViewStates.Visible)
                rootContent.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Every close, including after send or from the dialog, plays the push-up/push-down
        /// transition.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.my_push_up_in, Resource.Animation.my_push_down_out);
        }

       
    }
}
