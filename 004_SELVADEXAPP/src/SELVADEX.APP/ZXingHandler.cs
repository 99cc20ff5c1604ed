/*
 * Runs a camera barcode scan with a custom overlay and a looping scan-line animation, then sends
 * the decoded text to app screens according to its prefix. RunToZXing builds the overlay and the
 * animation, awaits the scanner and returns the raw result. The static HandleResult overloads
 * optionally play a sound, then branch on custom-scheme links, URL, SMS, mail, phone, geo, Wi-Fi
 * and digit-led codes. Custom-scheme links become a bridge method whose name picks a card, browser
 * or toast path; card lookups try local data before an async remote call. Separate helpers split
 * vCard text into a key/value dictionary, copy matching keys onto a NameCard by reflection, and
 * render a string as a QR bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using ZXing;
using ZXing.Mobile;
using SELVADEX.BL;
using Android.Media;
using JG.AppCore;
using Android.Widget;
using System.Text.RegularExpressions;
using ZXing.QrCode.Internal;
using ZXing.Common;
using Android.Util;
using Com.Tencent.Stat;
using SELVADEX.APP.AL;
using System.Reflection;
using BasedComs.Droid.ToolTips;
using ZXing.QrCode;
using System.Collections;
using Android.Views.Animations;

namespace SELVADEX.APP
{
    /// <summary>
    /// An instance keeps the scanner, overlay and animation between calls. Repeated RunToZXing
    /// calls reuse the same scanner and the overlay inflated on the first call, but build a new
    /// animation each time.
    /// </summary>
    public class ZXingHandler
    {
        #region variable
        /// <summary>
        /// Created lazily on the first RunToZXing call and kept afterwards; the overlay's close
        /// button cancels this same instance.
        /// </summary>
        private MobileBarcodeScanner scanner;
        /// <summary>
        /// Inflated once; while it is non-null, later calls skip inflation, so the scan frame keeps
        /// the side length from the first call.
        /// </summary>
        private View zxingOverlay;
        /// <summary>
        /// The view inside the overlay that the translate animation moves. It is set only during
        /// inflation, so InitTransAnim depends on InitZXingOverlay having run first.
        /// </summary>
        private View scannerAnim;
        /// <summary>
        /// Replaced on every RunToZXing call and cancelled once the scan returns.
        /// </summary>
        private TranslateAnimation scanAnim;
        #endregion

        #region  methods
        public async Task<ZXing.Result> RunToZXing(Context context)
        {
            // The begin and end tracking calls use the same page id string, so they pair up around
            // the scan.
            StatService.TrackBeginPage(context, Convert.ToString(3000003L));
            if (scanner == null)
            {
                scanner = new MobileBarcodeScanner(context);
            }
            // The scan frame is square at three fifths of the screen width, and integer division
            // happens first: a width of 1080 gives 1080 / 5 = 216, times 3 = 648, and a width of
            // 1081 also gives 648.
            var sideLength = context.Resources.DisplayMetrics.WidthPixels / 5 * 3;
            // The overlay must be built before the animation, because InitTransAnim attaches to
            // scannerAnim, which exists only after inflation.
            InitZXingOverlay(context, sideLength);
            InitTransAnim(context, sideLength);
            // InitTransAnim has already started the animation; resetting and starting again runs
            // it from the top of the frame.
            this.scanAnim.Reset();
            this.scanAnim.Start();
            scanner.UseCustomOverlay = true;
            scanner.CustomOverlay = zxingOverlay;
            // Waits until the scanner returns, either with a decoded result or after Cancel from
            // the close button. A null result is handled by the ZXing.Result overload of
            // HandleResult.
            var result = await scanner.Scan();
            // Stops the endlessly repeating animation once scanning has ended.
            this.scanAnim.Cancel();
            StatService.TrackEndPage(context, Convert.ToString(3000003L));
            return result;
        }

        /// <summary>
        /// 设置扫描动画
        /// </summary>
        /// <param name="context"></param>
        /// <param name="width"></param>
        public void InitTransAnim(Context context, int width)
        {
            // Moves the scan line only vertically, from 0 down to the frame's side length in
            // pixels.
            this.scanAnim = new TranslateAnimation(0, 0, 0, width);
            this.scanAnim.Duration = 2500;
            this.scanAnim.Interpolator = AnimationUtils.LoadInterpolator(context, Android.Resource.Animation.LinearInterpolator);
            this.scanAnim.RepeatMode = RepeatMode.Restart;
            // A repeat count of -1 repeats forever, and Restart makes the line jump back to the
            // top after each 2.5 s pass. It runs until RunToZXing cancels it.
            this.scanAnim.RepeatCount = -1;
            this.scannerAnim.Animation = this.scanAnim;
            this.scanAnim.Start();
        }

        /// <summary>
        /// 初始化扫描界面
        /// </summary>
        /// <param name="context"></param>
        /// <param name="width"></param>
        public void InitZXingOverlay(Context context, int width)
        {
            // Inflation, sizing and click wiring happen only on the first call; the width passed
            // on later calls is ignored.
            if (zxingOverlay == null)
            {
                // Inflated without a parent; RunToZXing hands it to the scanner as its custom
                // overlay.
                zxingOverlay = LayoutInflater.From(context).Inflate(SELVADEX.APP.Resource.Layout.zxing_overlay, null);
                this.scannerAnim = zxingOverlay.FindViewById<View>(SELVADEX.APP.Resource.Id.scannerAnim);
                var scanFrame = zxingOverlay.FindViewById<FrameLayout>(SELVADEX.APP.Resource.Id.scanFrame);
                // Makes the scan frame a width-by-width square that matches the distance the scan
                // line travels.
                var frameParams = new LinearLayout.LayoutParams(width, width);
                scanFrame.LayoutParameters = frameParams;
                var imgClose = zxingOverlay.FindViewById<HomeButton>(SELVADEX.APP.Resource.Id.imgClose);
                imgClose.Click += (sender, e) =>
                {
                    // Cancels the shared scanner, which ends the Scan awaited in RunToZXing.
                    this.scanner.Cancel();
                };
                zxingOverlay.FindViewById<TextView>(SELVADEX.APP.Resource.Id.tvInputCode).Click += myScanner_Click;
            }
        }

        private void myScanner_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing for a null result or empty text. isAlter decides whether a sound plays
        /// before the text goes to the string overload.
        /// </summary>
        public async static Task HandleResult(Context context, ZXing.Result result, bool isAlter = true)
        {
            if (result != null
                && !string.IsNullOrEmpty(result.Text))
            {
                //声音
                if (isAlter)
                {
                    // A pool with one stream loads the raw sound resource. Play then uses sound id
                    // 1 with full left and right volume, priority 1, loop 0 (play once) and rate
                    // 1.
                    SoundPool sp = new SoundPool(1, Stream.Music, 5);
                    sp.Load(context, SELVADEX.APP.Resource.Raw.qrcode, 1);
                    sp.Play(1, 1, 1, 1, 0, 1f);
                }

                string text = result.Text;
                await HandleResult(context, text);
            }
        }

        /// <summary>
        /// Prefixes are checked in order and the first match wins. A custom-scheme link therefore
        /// beats a plain http link that embeds it, and http links without the scheme fall to the
        /// URL branch.
        /// </summary>
        public static async Task HandleResult(Context context, string text)
        {
            QRResult qrResult = new QRResult();
            if ((text.ToLower().StartsWith("selvadex://", StringComparison.OrdinalIgnoreCase) || (text.ToLower().StartsWith("http") && text.ToLower().Contains("selvadex://"))))//ZXING扫描链接处理
            {
                //找到ucux:索引位置
                int ucuxindex = text.ToLower().IndexOf("selvadex://");
                string replace = text.Substring(ucuxindex + "selvadex://".Length);
                string stdSelvadex = "selvadex://" + replace;

                // The method name on the bridge object picks the handler in ProcessJsMethod.
                var jsMethod = WebViewBL.GetInstance().GetJsMethod(stdSelvadex);
                await ZXingHandler.ProcessJsMethod(context, jsMethod);
            }
            else if (text.StartsWith("URLTO:", StringComparison.OrdinalIgnoreCase)
                || text.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                || text.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                || text.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                qrResult.Type = QRType.URL;
                // Only the URLTO prefix is stripped: 'URLTO:example.org' becomes 'example.org',
                // while http, https and www text is passed whole.
                if (text.StartsWith("URLTO", StringComparison.OrdinalIgnoreCase))
                    qrResult.Content = text.Remove(0, "URLTO:".Count());
                else
                    qrResult.Content = text;

                IntentUtil.RunToQRresultHanlder(context, qrResult);
            }
            else if (text.StartsWith("SMSTO:", StringComparison.OrdinalIgnoreCase))
            {
                qrResult.Type = QRType.SMS;
                // Each prefixed branch below removes just the prefix length and keeps the rest
                // verbatim. For example, 'SMSTO:123:hi' leaves '123:hi' for the result screen.
                qrResult.Content = text.Remove(0, "SMSTO:".Count());

                IntentUtil.RunToQRresultHanlder(context, qrResult);
            }
            else if (text.StartsWith("MAILTO:", StringComparison.OrdinalIgnoreCase))
            {
                qrResult.Type = QRType.MAIL;
                qrResult.Content = text.Remove(0, "MAILTO:".Count());

                IntentUtil.RunToQRresultHanlder(context, qrResult);
            }
            else if (text.StartsWith("TEL:", StringComparison.OrdinalIgnoreCase))
            {
                qrResult.Type = QRType.TEL;
                qrResult.Content = text.Remove(0, "TEL:".Count());

                IntentUtil.RunToQRresultHanlder(context, qrResult);
            }
            else if (text.StartsWith("GEO:", StringComparison.OrdinalIgnoreCase))
            {
                qrResult.Type = QRType.GEO;
                qrResult.Content = text.Remove(0, "GEO:".Count());

                IntentUtil.RunToQRresultHanlder(context, qrResult);

            }
            else if (text.StartsWith("WIFI:", StringComparison.OrdinalIgnoreCase))
            {
                qrResult.Type = QRType.WIFI;
                // The Wi-Fi payload after the prefix is passed on without parsing.
                qrResult.Content = text.Remove(0, "WIFI:".Count());           

                IntentUtil.RunToQRresultHanlder(context, qrResult);

            }
            else if (Regex.IsMatch(text, @"^([0-9])[0-9]*(\.\w*)?$"))
            {
                //当条形码是ISBN码时，访问亚马逊中国网站
                text = string.Format("http://www.amazon.cn/gp/aw/s/ref=is_box_?__mk_zh_CN=%E4%BA%9A%E9%A9%AC%E9%80%8A%E7%BD%91%E7%AB%99&k={0}&x=0&y=0", text);
                // The pattern needs a leading digit run, optionally followed by a dot and word
                // characters, such as '9787111' or '12.ab'. The matched text is inserted into the
                // search query as is and opened in the inner browser.
                IntentUtil.RunToInnerBrowser(context, text, "1", "0");
            }
            else
            {
                // Anything unmatched, such as 'httpfoo', which lacks '://', goes to the result
                // screen as Other with the full text.
                qrResult.Type = QRType.Other;
                qrResult.Content = text;

                IntentUtil.RunToQRresultHanlder(context, qrResult);
            }
        }

        /// <summary>
        /// 执行JsMethod
        /// </summary>
        /// <param name="context"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        private static async Task ProcessJsMethod(Context context, WebViewJsBridge method)
        {
            // The method name is compared in upper case, so 'vcard' and 'VCARD' both reach
            // ShowVCard; unknown names are shown in a toast.
            switch (method.Method.ToUpper())
            {
                case "VCARD":
                    await ShowVCard(context, method);
                    break;
                case "WEBURL":
                    ShowBrowser(context, method);
                    break;
                default:
                    MsgToast.Builder(context).ShowIconToast(method.Method, MessageType.Info);
                    break;
            }
        }

        /// <summary>
        /// 显示V卡
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        static async Task ShowVCard(Context context, WebViewJsBridge method)
        {
            // The type parameter is upper-cased before matching; an unmatched type does nothing.
            var CardType = method.GetParams("type").ToUpper();
            switch (CardType)
            {
                case "COMPANY":
                    var CompanyNo = method.GetParamsLong("companyNO");
                    // ShowCompanyViewing is async void, so it runs without being awaited and
                    // reports its own errors through its catch.
                    ShowCompanyViewing(context, CompanyNo);
                    break;
                case "MP":
                    var MPFlag = method.GetParams("mpflag");
                    long MPFlagv = 0;
                    // A numeric mpflag above 0 is looked up with GetMPLocal. Otherwise, including
                    // when parsing fails and leaves 0, the raw string goes to GetMPLocalByNo.
                    long.TryParse(MPFlag, out MPFlagv);
                    MP objMP;
                    if (MPFlagv > 0)
                    {
                        objMP = MPBL.GetInstance().GetMPLocal(MPFlagv);
                    }
                    else
                    {
                        objMP = MPBL.GetInstance().GetMPLocalByNo(MPFlag);
                    }

                    if (objMP == null)
                    {
                        // When neither local lookup finds the account, the remote call uses the
                        // raw string. A non-zero Ret throws OperationException, which is not
                        // caught here and reaches the awaiting caller.
                        var result = await MPBL.GetInstance().GetMPAccountAsync(MPFlag);
                        if (result.Ret != 0)
                        {
                            throw new OperationException(result.Msg);
                        }

                        objMP = result.Data;
                    }

                    IntentUtil.RunToContactDetail(context, objMP.GetUserID(), objMP.GetRoleID(), objMP.GetRoleTitle());
                    break;
                case "CONTACT":
                    var contactid = method.GetParamsLong("userID");
                    method.GetParams("userName");
                    method.GetParams("userCode");
                    method.GetParams("desc");
                    method.GetParams("region");
                    // The contact opens with role id 0 and an empty role title.
                    IntentUtil.RunToContactDetail(context, contactid, 0, "");
                    break;
                case "CONTACTGROUP":
                    var groupno = method.GetParamsLong("groupno");
                    await ShowGroupViewing(context, groupno);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 显示企业详情
        /// </summary>
        /// <param name="companyNo"></param>
        private static async void ShowCompanyViewing(Context context, long companyNo)
        {
            // Local data is checked first, and the remote lookup runs only on a miss. A non-zero
            // Ret, missing data or any other exception ends in the generic error toast.
            try
            {
                //查找企业信息
                var objCompany = PBBL.GetInstance().GetCompanyByCompanyNoLocal(companyNo);
                if (objCompany != null)
                {
                    IntentUtil.RunCompanyDetailActivity(context, objCompany, true);
                    return;
                }

                // The company number is sent as its decimal string, formed by concatenation.
                var result2 = await PBBL.GetInstance().GetCompanyByCardNoAsync(companyNo + "");
                if (result2.Ret != 0)
                {
                    throw new OperationException(result2.Message);
                }
                if (result2.Data == null)
                {
                    throw new OperationException("未查找到相关信息!");
                }
                objCompany = result2.Data;
                IntentUtil.RunCompanyDetailActivity(context, objCompany, true);
            }
            catch (Exception)
            {
                MsgToast.Builder(context).ShowIconToast("处理扫描到的信息错误", MessageType.Info);
            }
        }

        static void ShowBrowser(Context context, WebViewJsBridge method)
        {
            try
            {
                // Either type value leads to the same href handling. An empty or missing href
                // opens nothing, and exceptions from reading parameters show the error toast.
                var type = method.GetParams("type").ToUpper();
                if (type == "SELVADEX")
                {
                    var href = method.GetParams("href");
                    if (!string.IsNullOrEmpty(href))
                    {
                        IntentUtil.RunToInnerBrowser(context, href, "1", "0");
                    }
                }
                else
                {
                    var href = method.GetParams("href");
                    if (!string.IsNullOrEmpty(href))
                    {
                        IntentUtil.RunToInnerBrowser(context, href, "1", "0");
                    }
                }
            }
            catch (Exception)
            {
                MsgToast.Builder(context).ShowIconToast("处理扫描到的信息错误", MessageType.Info);
            }
        }

        /// <summary>
        /// 显示群详情
        /// </summary>
        /// <param name="groupNo"></param>
        private async static Task ShowGroupViewing(Context context, long groupNo)
        {
            // The remote group card is fetched first because its membership flag decides
            // isAllowJoin. A non-zero Ret, a null card or a GroupID of 0 or less ends in the error
            // toast.
            try
            {
                //获取群名片
                var result = await ContactBL.GetInstance().GetGroupAsync(groupNo + "");
                
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }
                GroupCard objGroupCard = result.Data;
                if (objGroupCard == null || objGroupCard.GroupID <= 0)
                {
                    throw new OperationException("未查询到数据");
                }

                bool isAllowJoin = false;
                // Joining is offered only when the current user is not yet a member.
                if (objGroupCard != null && !objGroupCard.IsCurGroupMember)
                {
                    isAllowJoin = true;
                }
                //先查询本地是否存在通讯录群
                var objContactGroup = await ContactBL.GetInstance().GetContactGroupByGroupNoLocalAsync(groupNo);
                // A local group with a positive GroupID is preferred; otherwise one is built from
                // the card. Both paths also pass the card itself to the activity.
                if (objContactGroup != null && objContactGroup.GroupID>0)
                {
                    ContactGroupViewingActivity2.RunContactGroupViewing2Activity(context,objContactGroup, isAllowJoin, objGroupCard);
                }
                else
                {
                    ContactGroup groupCard=SwitchGroupCard2ContactGroup(objGroupCard);
                    ContactGroupViewingActivity2.RunContactGroupViewing2Activity(context,groupCard, isAllowJoin, objGroupCard);
                }
            }
            catch (Exception)
            {
                MsgToast.Builder(context).ShowIconToast("处理扫描到的信息错误", MessageType.Info);
            }
        }

        private static ContactGroup SwitchGroupCard2ContactGroup(GroupCard groupCard)
        {
            // Copies seven fields; every other ContactGroup member keeps its default value.
            ContactGroup contactGroup = new ContactGroup()
            {
                CompanyID = groupCard.CompanyID,
                GroupType = groupCard.GroupType,
                GroupID = groupCard.GroupID,
                GroupName = groupCard.GroupName,
                GroupNo = groupCard.GroupNo,
                GrpTypeName = groupCard.GrpTypeName,
                IsAllowJoin = groupCard.IsAllowJoin
            };
            return contactGroup;
        }
        #endregion

        #region V卡处理
        /// <summary>
        /// 解析V卡中信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public Dictionary<string, string> VcardDecode(string str)
        {
            MatchCollection matches;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Each match takes a run of word characters as the name, anything up to the last colon
            // on that line as parameters, then the value. Because '.' stops at line breaks, each
            // line matches at most once: 'TEL;TYPE=CELL:123' gives key 'TEL', parameters
            // ';TYPE=CELL' and value '123'.
            Regex regex = new Regex(@"(\w+)(.*):(.*)");
            matches = regex.Matches(str);
            if (matches.Count > 0)
            {
                for (int i = 0; i < matches.Count; i++)
                {
                    string key = matches[i].Groups[1].Value.ToUpper();
                    // A later line with the same name overwrites the value from an earlier one.
                    dictionary[key] = matches[i].Groups[3].Value;

                    // The suffixes build on each other: parameters containing both CELL and WORK
                    // add 'TEL_CELL' and then 'TEL_CELL_WORK', each holding the same value.
                    if (matches[i].Groups[2].Value.ToUpper().IndexOf("CELL") >= 0)
                    {
                        key = key + "_CELL";
                        dictionary[key] = matches[i].Groups[3].Value;
                    }
                    if (matches[i].Groups[2].Value.ToUpper().IndexOf("WORK") >= 0)
                    {
                        key = key + "_WORK";
                        dictionary[key] = matches[i].Groups[3].Value;
                    }
                    if (matches[i].Groups[2].Value.ToUpper().IndexOf("HOME") >= 0)
                    {
                        key = key + "_HOME";
                        dictionary[key] = matches[i].Groups[3].Value;
                    }
                    if (matches[i].Groups[2].Value.ToUpper().IndexOf("VOICE") >= 0)
                    {
                        key = key + "_VOICE";
                        dictionary[key] = matches[i].Groups[3].Value;
                    }
                    if (matches[i].Groups[2].Value.ToUpper().IndexOf("FAX") >= 0)
                    {
                        key = key + "_FAX";
                        dictionary[key] = matches[i].Groups[3].Value;
                    }
                }
            }
            // Returns an empty dictionary when no line matches.
            return dictionary;
        }

        /// <summary>
        /// 名片字段匹配
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="str"></param>
        public void MatchNameCard(Dictionary<string, string> dictionary, string str)
        {
            NameCard nameCard = new NameCard();
            this.reflectClassFiled(dictionary, nameCard);
            if (dictionary.ContainsKey("N"))
            {
                // When an N entry exists, it overwrites FN after the reflective copy.
                nameCard.FN = dictionary["N"];
            }

        }

        /// <summary>
        /// 赋值相关属性
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="nameCard"></param>
        public void reflectClassFiled(Dictionary<string, string> dictionary, NameCard nameCard)
        {
            // Copies each dictionary value whose key exactly matches a public property name. The
            // match is case-sensitive, so the upper-case keys from VcardDecode fit only upper-case
            // property names, and SetValue needs the property to accept a string.
            Type t = nameCard.GetType();
            PropertyInfo[] p = t.GetProperties();
            foreach (PropertyInfo pi in p)
            {
                if (dictionary.ContainsKey(pi.Name))
                {
                    pi.SetValue(nameCard, dictionary[pi.Name], null);
                }
            }
        }

        public bool IsVcard(string str)
        {
            // A case-sensitive substring test: 'BEGIN:VCARD' matches, 'begin:vcard' does not.
            if (str.IndexOf("VCARD") >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="str"></param>
        /// <param name="codeWidth"></param>
        /// <param name="codeHeight"></param>
        /// <returns></returns>
        public static Bitmap Create2DCode(String str, int codeWidth = 300, int codeHeight = 300)
        {
            IDictionary<EncodeHintType, Object> hints = new Dictionary<EncodeHintType, Object>();
            // 设置二维码生成的容错率为Q, L(7%) < M(15%) < Q(25%) < H(30%)， 越大纠错率越高，而能存储的数据量越小
            hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.Q);// 设置生成内容的编码， 如果不设置，默认编码为： ISO-8859-1。

            hints.Add(EncodeHintType.CHARACTER_SET, "utf-8");
            // The writer can return a matrix larger than requested, so the loops and the bitmap
            // use the matrix's own Width and Height.
            BitMatrix result = new MultiFormatWriter().encode(str, ZXing.BarcodeFormat.QR_CODE, codeWidth, codeHeight, hints);

            int w = result.Width;
            int h = result.Height;
            // New array elements are 0, which is fully transparent. Only dark modules are painted,
            // so the background stays transparent.
            int[] pixels = new int[w * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    if (result[x, y])
                    {
                        // Uses a row-major index: in a 300-wide matrix, the module at x=3, y=2
                        // lands at 2*300+3 = 603.
                        pixels[y * w + x] = -0x1000000; //0xff000000
                    }
                }
            }

            Bitmap bitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            // A stride of w means each row of the array fills exactly one bitmap row.
            bitmap.SetPixels(pixels, 0, w, 0, 0, w, h);
            return bitmap;
        }
    }
}
