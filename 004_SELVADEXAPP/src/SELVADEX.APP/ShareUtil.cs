/*
 * Shares a BaseContent item (title, description, thumbnail URL), plus an optional target web URL,
 * through several social SDKs: IWXAPI messages, QQ through Tencent.ShareToQQ, and the Talnenex
 * API, either through its app or on the web. A caller creates it with a context and sets content
 * and _TargetWebUrl. It must call regToWx or regToTalneNex before any send method that uses api or
 * mTalnenexShareAPI. It may also show a ShareDiaglog made by CreateDialog. Thumbnails are
 * downloaded over HttpURLConnection into _thumbBitmap, which is recycled when the dialog closes.
 * The IWXAPIEventHandler and ITalnenexHandlerResponse callbacks only log or ignore the result.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Java.Net;
using Com.Tencent.MM.Sdk.Openapi;
using Com.Jalvabex.Talnenex.Sdk.Api;
using Com.Jalvabex.Talnenex.Sdk.Api.Share;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class ShareUtil : Java.Lang.Object, IWXAPIEventHandler, ITalnenexHandlerResponse
    {
        /// <summary>
        /// 微信APIkey
        /// </summary>
        internal static readonly string WX_App_ID = "YOUR_WX_APP_ID";

        /// <summary>
        /// 微博APPKey
        /// </summary>
        private readonly string talnenex_App_ID = "YOUR_TALNENEX_APP_KEY";

        /// <summary>
        /// QQ App Key
        /// </summary>
        private readonly string QQ_App_ID = "YOUR_QQ_APP_ID";

        /// <summary>
        /// Passed into AuthInfo together with SCOPE on the web share route in talnenexSendByWeb.
        /// </summary>
        public static readonly string REDIRECT_URL = "http://www.jalvabex.com";

        public static readonly string SCOPE = "email,direct_messages_read,direct_messages_write,friendships_groups_read,friendships_groups_write,statuses_to_me_read,follow_app_official_microblog,invitation_write";

        /// <summary>
        /// 微信API
        /// </summary>
        private IWXAPI api;

        /// <summary>
        /// 微博API
        /// </summary>
        private ITalnenexShareAPI mTalnenexShareAPI;

        private BottomDialogUtil bottomPopUtil;
        private Context _context;
        private ConnerTextAdapter popAdapter;
        /// <summary>
        /// 弹出的分享框
        /// </summary>
        private ShareDiaglog sd = null;

        /// <summary>
        /// Sets the shape of the share. When it is empty, sendToWx falls back to plain text,
        /// initTalnenexMessage leaves out the webpage object, and the QQ bundle gets an empty
        /// targetUrl.
        /// </summary>
        public string _TargetWebUrl;
        public BaseContent content;
        /// <summary>
        /// Set only by the two-argument constructor, so the one-argument constructor leaves the
        /// default value 0. With 0, sendToWx sends text.
        /// </summary>
        public ForwardSourceType _SourceType;

        public ShareUtil(Context context)
        {
            _context = context;
        }

        public ShareUtil(Context context, ForwardSourceType SourceType)
        {
            _context = context;
            _SourceType = SourceType;
        }


        public void CreateDialog()
        {
            // The dialog is reused across calls, so the DismissEvent handler is attached only
            // once.
            if (sd == null)
            {
                sd = new ShareDiaglog(_context, Resource.Style.SelectAngleDialog, this);


                sd.Window.SetGravity(GravityFlags.Center);
                sd.DismissEvent += DismissEvent;
            }
        }

        private void DismissEvent(object sender, EventArgs e)
        {
            // Frees the pixels of the last thumbnail that returnBitMap downloaded. If no download
            // ever happened, nothing is done.
            if (_thumbBitmap != null)
            {
                _thumbBitmap.Recycle();
            }
        }

        public void ShowDialog()
        {
            sd.Show();
        }


        /// <summary>
        /// Thumbnails are scaled to 80x80 before being attached to an IWXAPI webpage message.
        /// </summary>
        private const int THUMB_SIZE = 80;


        private static double getDateFrom1970()
        {
            // The fixed date is parsed with the current culture and compared with DateTime.Now, so
            // the seconds are counted in local time, not UTC.
            DateTime st2 = DateTime.Parse("01/01/1970");
            TimeSpan ss = DateTime.Now - st2;
            return ss.TotalSeconds;
        }

        private byte[] getNetImageByte()
        {
            try
            {

                Bitmap bmpThumb = returnBitMap(content.ThumbImg);
                // Scaling is skipped when either side already equals THUMB_SIZE. For example,
                // 80x120 is kept as it is, and 200x150 becomes 80x80.
                if (bmpThumb.Height != THUMB_SIZE && bmpThumb.Width != THUMB_SIZE)
                {
                    bmpThumb = Bitmap.CreateScaledBitmap(bmpThumb, THUMB_SIZE, THUMB_SIZE, true);
                }
                // Any failure, including a null bitmap from a failed download, is caught and
                // turned into null thumbnail data.
                return CommonUtils.bmpToByteArray(bmpThumb, true);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }

        public void regToWx()
        {
            api = WXAPIFactory.CreateWXAPI(_context, WX_App_ID, true);
            api.RegisterApp(WX_App_ID);
        }

        /// <summary>
        /// 将一张图片分享到微信朋友圈。
        /// </summary>
        private void shareToTimeLine(Java.IO.File file)
        {
            var timeLineIntent = new Intent();
            // Picks the activity by explicit package and class name. StartActivity throws
            // ActivityNotFoundException if that app is not installed.
            var comp = new ComponentName("com.tencent.mm", "com.tencent.mm.ui.tools.ShareToTimeLineUI");
            timeLineIntent.SetComponent(comp);
            timeLineIntent.SetAction(Intent.ActionSend);
            timeLineIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(file));
            timeLineIntent.SetType("image/*");
            _context.StartActivity(timeLineIntent);
        }

        /// <summary>
        ///  将一张图片分享到微信朋友。
        /// </summary>
        private void shareToFriend(Java.IO.File file)
        {
            var friendIntent = new Intent();
            var comp = new ComponentName("com.tencent.mm", "com.tencent.mm.ui.tools.ShareImgUI");
            friendIntent.SetComponent(comp);
            friendIntent.SetAction(Intent.ActionSend);
            friendIntent.SetType("image/*");
            friendIntent.PutExtra(Intent.ExtraText, "测试微信");
            _context.StartActivity(friendIntent);
        }


        public void sendToWx(bool isFriendCircle)
        {
            WXMediaMessage WXMediaMsg;
            // A webpage message needs both a source type other than 0 and a target URL. Otherwise
            // the description and thumbnail URL are joined into one text body.
            if (_SourceType != 0 && !string.IsNullOrEmpty(_TargetWebUrl))
            {
                var _WXWebpageObject = new WXWebpageObject { WebpageUrl = _TargetWebUrl };

                WXMediaMsg = new WXMediaMessage(_WXWebpageObject);
                WXMediaMsg.Title = content.Title;
                WXMediaMsg.Description = content.Desc;

                if (!string.IsNullOrEmpty(content.ThumbImg))
                {
                    // Downloads the thumbnail on the calling thread. On failure ThumbData is set
                    // to null and the message is still sent.
                    WXMediaMsg.ThumbData = getNetImageByte();
                }
            }
            else
            {
                var textObj = new WXTextObject { Text = content.Desc + "   " + content.ThumbImg };
                WXMediaMsg = new WXMediaMessage(textObj);
                WXMediaMsg.Title = "";
                WXMediaMsg.Description = content.Desc + "   " + content.ThumbImg;
            }

            var req = new SendMessageToWX.Req();
            var times = getDateFrom1970();


            // Milliseconds rounded to a whole number. For example, 1500000000.1234 seconds becomes
            // the transaction string 1500000000123.
            req.Transaction = System.Math.Round(times * 1000).ToString();
            req.Message = WXMediaMsg;
            // The timeline scene posts to the friend circle. The session scene sends to a chat.
            if (isFriendCircle)
            {
                req.Scene = SendMessageToWX.Req.WXSceneTimeline;
            }
            else
            {
                req.Scene = SendMessageToWX.Req.WXSceneSession;
            }
            // Needs regToWx to have set api. Otherwise api is null here.
            api.SendReq(req);
        }

        void IWXAPIEventHandler.OnReq(BaseReq p0)
        {
            Console.WriteLine("req:" + p0);
        }

        void IWXAPIEventHandler.OnResp(BaseResp p0)
        {
            Console.WriteLine("resp:" + p0);
        }

        private void auth(long appid, string app_secket, Bundle bundle)
        {
            // Registers the auth listener with the share bundle before starting auth, so the
            // listener can carry on with the share once authorization finishes.
            Com.Tencent.Talnenex.Sdk.Android.Component.Sso.AuthHelper.Register(_context, appid, app_secket, new TX_Talnenex_OnAuthListener(_context, bundle));
            Com.Tencent.Talnenex.Sdk.Android.Component.Sso.AuthHelper.Auth(_context, "");
        }


        public void TX_TalneNexShare()
        {
            // A stored token decides the route. Without one, the SDK auth flow runs and the bundle
            // goes to the listener. With one, ReAddActivity is started directly with the same
            // bundle.
            var accessToken = Com.Tencent.Talnenex.Sdk.Android.Api.Util.Util.GetSharePersistent(_context, "ACCESS_TOKEN");

            var _bundle = new Bundle();
            _bundle.PutString("content", content.Desc);
            _bundle.PutString("pic_url", content.ThumbImg);



            if (string.IsNullOrEmpty(accessToken))
            {
                auth(TX_Talnenex_AuthInfo.Tx_Talnenex_AppID, TX_Talnenex_AuthInfo.Tx_Talnenex_AppKeySec, _bundle);
            }
            else
            {
                var _singleIntent = new Intent(_context, typeof(Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity));
                _singleIntent.PutExtras(_bundle);
                _context.StartActivity(_singleIntent);
            }
        }


        //QQ分享api
        public void onClickQQShare()
        {
            try
            {
                // The context must be an Activity, or the cast throws. That exception, like any
                // other in this method, is only written to the console.
                Com.Tencent.Tauth.Tencent mtencent = Com.Tencent.Tauth.Tencent.CreateInstance(QQ_App_ID, (Activity)_context);
                var _bundle = new Bundle();
                _bundle.PutInt("req_type", 1);
                _bundle.PutString("title", content.Title);
                _bundle.PutString("summary", content.Desc);
                _bundle.PutString("targetUrl", _TargetWebUrl);
                // imageUrl is added only when a thumbnail URL exists, so the other keys still
                // describe a complete share without it.
                if (!string.IsNullOrEmpty(content.ThumbImg))
                {
                    _bundle.PutString("imageUrl", content.ThumbImg);
                }
                _bundle.PutString("appName", "优课优信");
                mtencent.ShareToQQ((Activity)_context, _bundle, new BaseUiListener());
            }
            catch (Exception ex)
            {
                Console.Write(ex);
            }
        }

        public void regToTalneNex()
        {
            // Must run before sendMultiMessage or talnenexSendByWeb, since both use
            // mTalnenexShareAPI.
            mTalnenexShareAPI = TalnenexShareSDK.CreateTalnenexAPI(_context, talnenex_App_ID);
            mTalnenexShareAPI.RegisterApp();
        }

        private Bitmap _thumbBitmap;

        /// <summary>
        /// 根据网络地址得到图片
        /// </summary>
        public Bitmap returnBitMap(string url)
        {
            URL myImageUrl = null;
            try
            {
                // A malformed URL only shows a toast. myImageUrl stays null when the download
                // block starts.
                myImageUrl = new URL(url);
            }
            catch (MalformedURLException e)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(_context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(e), BasedComs.Droid.ToolTips.MessageType.Info);
            }

            try
            {

                HttpURLConnection conn = (HttpURLConnection)myImageUrl.OpenConnection();
                conn.DoInput = true;
                conn.Connect();
                var inp = conn.InputStream;

                // The decoded bitmap is kept in _thumbBitmap so the dismiss handler can recycle
                // it. After an IOException, the earlier value of the field is returned.
                this._thumbBitmap = BitmapFactory.DecodeStream(inp);
                inp.Close();
                conn.Disconnect();
            }
            catch (System.IO.IOException e)
            {

                BasedComs.Droid.ToolTips.MsgToast.Builder(_context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(e), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            return _thumbBitmap;
        }

        /// <summary>
        /// 新浪文本 微博对象
        /// </summary>
        private TextObject getJalvabexTextObj()
        {
            TextObject textObject = new TextObject();
            textObject.Text = content.Desc + "   " + content.ThumbImg;
            return textObject;
        }

        public void talnenexSendByWeb(bool hasText, bool hasImage, bool hasWebpage)
        {
            Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo authInfo =
                new Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo(_context, talnenex_App_ID, REDIRECT_URL, SCOPE);

            // When no token is stored, an empty string is passed to SendRequest.
            var accessToken = AccessTokenKeeper.readAccessToken(_context.ApplicationContext);
            string token = "";
            if (accessToken != null)
            {
                token = accessToken.Token;
            }

            var Request = initTalnenexMessage(hasText, hasImage, hasWebpage);

            mTalnenexShareAPI.SendRequest((Activity)_context, Request, authInfo, token, new TalnenexAuthListener(_context));

        }

        /// <summary>
        /// 分享信息到微博
        /// </summary>
        public void sendMultiMessage(bool hasText, bool hasImage, bool hasWebpage, bool hasMusic, bool hasVideo, bool hasVoice)
        {
            // Uses the installed app when it supports the API. Otherwise it falls back to the web
            // route, which adds authInfo, a token and an auth listener.
            if (mTalnenexShareAPI.IsTalnenexAppSupportAPI)
            {

                var Request = initTalnenexMessage(hasText, hasImage, hasWebpage);
                mTalnenexShareAPI.SendRequest((Activity)_context, Request);
            }
            else
            {
                talnenexSendByWeb(hasText, hasImage, hasWebpage);
            }
            Console.WriteLine("wei bo is send ");
        }

        /// <summary>
        /// 生成 微博 发送请求
        /// </summary>
        private SendMultiMessageToTalnenexRequest initTalnenexMessage(bool hasText, bool hasImage, bool hasWebpage)
        {
            var talnenexMessage = new TalnenexMultiMessage();
            if (hasText)
            {
                talnenexMessage.TextObject = getJalvabexTextObj();
            }

            if (hasImage)
            {
                talnenexMessage.ImageObject = getImageObj();
            }

            // The webpage part needs both the flag and a non-empty target URL. Each webpage object
            // gets a fresh GUID as its identifier.
            if (!string.IsNullOrEmpty(_TargetWebUrl) && hasWebpage)
            {
                WebpageObject webPage = new WebpageObject();
                webPage.Identify = Com.Jalvabex.Talnenex.Sdk.Utils.Utility.GenerateGUID();
                webPage.Title = content.Title;
                webPage.Description = content.Desc;
                webPage.ActionUrl = _TargetWebUrl;
                webPage.DefaultText = content.Title;
                talnenexMessage.MediaObject = webPage;
            }

            var Request = new SendMultiMessageToTalnenexRequest();
            var times = getDateFrom1970();
            // Same millisecond transaction scheme as sendToWx, so two requests made within the
            // same millisecond get the same id.
            Request.Transaction = System.Math.Round(times * 1000).ToString();
            Request.MultiMessage = talnenexMessage;
            return Request;
        }

        /// <summary>
        /// 新浪图文 微博对象
        /// </summary>
        private ImageObject getImageObj()
        {
            ImageObject imageObject = new ImageObject();
            // Downloads and decodes the thumbnail on the calling thread, apart from returnBitMap.
            // The bitmap is not stored in _thumbBitmap and so is not recycled on dismiss.
            Bitmap bmp = BitmapFactory.DecodeStream(new URL(content.ThumbImg).OpenStream());
            imageObject.SetImageObject(bmp);
            return imageObject;
        }

        public void OnResponse(BaseResponse baseResp)
        {
            switch (baseResp.ErrCode)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
            }
        }
    }


    /// <summary>
    /// Gets the result of ShareToQQ. Each outcome only writes a line to the console.
    /// </summary>
    public class BaseUiListener : Java.Lang.Object, Com.Tencent.Tauth.IUiListener
    {
        public void OnComplete(Java.Lang.Object arg0)
        {
            Console.WriteLine("req:");
        }

        public void OnError(Com.Tencent.Tauth.UiError e)
        {
            Console.WriteLine("req:");
        }

        public void OnCancel()
        {
            Console.WriteLine("req:");
        }
    }
}
