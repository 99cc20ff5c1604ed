/*
 * Static helpers for the message screen: mapping entry-type codes, copying text, building a
 * forwarded PM, and sizing image, web-page and voice views in pixels. The sizing methods convert
 * their dp limits with CommonUtils.Dip2Px and return an ImgBorderLength. CreateForwordPM looks up
 * the user's local session before PMBL creates the message.
 */
using System;
using SELVADEX.BL;
using Android.Content;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// Pixel width (Widht) and height pair returned by the sizing helpers.
    /// </summary>
    public struct ImgBorderLength
    { 
        public int Widht{ get;set;}
        /// <summary>
        /// 0表示未计算的值，侦听画图的layout调整进行计算
        /// </summary>
        public int Height{get;set;}
    }

    public class PMUtil
    {
        public const int PMImgMinWidth = 59;
        public const int PMImgMaxWidth = 200;

        public const int PMImgMinHeight = 80;
        public const int PMImgMaxHeight = 300;

        // webpageImage
        const int WebPageImgMinWidth = 59;
        const int WebPageImgMaxWidth = 80;

        public const int SingleWebPageImgWidth = 360;
        public const int SingleWebPageImgHeight = 200;

        /// <summary>
        /// Only the EntryByContactDetail and EntryByInnerBrowser values map to themselves; every
        /// other integer yields EntryBySD.
        /// </summary>
        public static PMEntryType GetTypeByValue(int value)
        {
            switch (value)
            {
                case (int)PMEntryType.EntryByContactDetail:
                    return PMEntryType.EntryByContactDetail;
                case (int)PMEntryType.EntryByInnerBrowser:
                    return PMEntryType.EntryByInnerBrowser;
                default:
                    break;
            }
            return PMEntryType.EntryBySD;
        }

        /// <summary>
        /// The toast appears only when CommonUtils.CopyToClipboard reports success; a failure is
        /// silent.
        /// </summary>
        public static void CopyText(Context context, string content)
        {
            if (CommonUtils.CopyToClipboard(context, content))
            {
                MsgToast.ShowToast(context, "复制成功", ToastLength.Short);
            }
        }

        /// <summary>
        /// A userID of 0 throws OperationException before any lookup, and so does a missing local
        /// session. SingleWebPage content is converted to WEBPAGE content, and the new PM is
        /// created with that type.
        /// </summary>
        public static async Task<PM> CreateForwordPM(BaseContent pmContent,long userID)
        {
            if (userID == 0) throw new OperationException("该用户暂未开通本应用");

            PMSession session = await PMBL.GetInstance().GetPMSessionByUserIDLocalAsync(userID, 0);
            if (session != null)
            {
                ContentType type = pmContent.Type;
                BaseContent content = pmContent;
                if (type == ContentType.SingleWebPage)
                {
                    type = ContentType.WEBPAGE;
                    SingleWebPageContent temp = (SingleWebPageContent)pmContent;
                    content = SingleWebPageContent.ToWebPageContent(temp);
                }
                PM newPM = PMBL.GetInstance().CreateNewPM(session.PMSID, type, content);
                return newPM;
            }

            throw new OperationException("创建会话失败。");
        }
        #region adjust imgview's wideh and height
        /// <summary>
        /// Keeps the aspect ratio while clamping the longer side into the dp range converted to
        /// pixels. Example with limits of 59/200 px wide and 80/300 px high: 400x300 is landscape
        /// and over the maximum, giving Widht 200 and Height (int)(200.0/400*300)=150. A portrait
        /// 100x150 is within the height range and stays unchanged.
        /// </summary>
        public static ImgBorderLength GetImagViewLength(Context context,int width,int height)
        {
            ImgBorderLength border = new ImgBorderLength();
            // True only when both are zero, which returns 0x0. Past this check, each division is
            // by the longer side, which is then positive.
            if ((width | height) == 0)
            {
                border.Widht = 0;
                border.Height = 0;
                return border;
            }
            int minWidth = CommonUtils.Dip2Px(context, PMImgMinWidth);
            int maxWidth = CommonUtils.Dip2Px(context, PMImgMaxWidth);
            
            int minHeiht= CommonUtils.Dip2Px(context,PMImgMinHeight);
            int maxHeight= CommonUtils.Dip2Px(context,PMImgMaxHeight);
            if(width>=height)
            {
                if (width < minWidth)
                {

                    border.Widht = minWidth;
                    // Example: width 40, height 30 with minWidth 59 gives Height
                    // (int)(59.0/40*30)=44.
                    border.Height = (int)(minWidth * 1.0 / width * height);
                }
                else if (width >= minWidth && width <= maxWidth)
                {
                    border.Widht = width;
                    border.Height = height;
                }
                else
                {
                    border.Widht = maxWidth;
                    border.Height = (int)(maxWidth * 1.0 / width * height);
                }
            }
            else
            {
                if (height < minHeiht)
                {
                    border.Height = minHeiht;
                    border.Widht = (int)(minHeiht * 1.0 / height * width);
                }
                else if (height >= minHeiht && height <= maxHeight)
                {
                    border.Widht = width;
                    border.Height = height;
                }
                else
                {
                    border.Height = maxHeight;
                    border.Widht = (int)(maxHeight * 1.0 / height * width);
                }
            }
            return border;
        }

        /// <summary>
        /// Always returns a square. In landscape the side comes from height, in portrait from
        /// width. The result is minWidth when that side is under minWidth, that side when the other
        /// dimension is within maxWidth, and maxWidth otherwise. Example with limits 59/80 px:
        /// 120x70 gives 80, since width 120 exceeds 80.
        /// </summary>
        public static ImgBorderLength GetWebPageImgLength(Context context, int width, int height)
        {
            ImgBorderLength border = new ImgBorderLength();

            int minWidth = CommonUtils.Dip2Px(context, WebPageImgMinWidth);
            int maxWidth = CommonUtils.Dip2Px(context, WebPageImgMaxWidth);

            if (width >= height)
            {
                if (height < minWidth)
                {

                    border.Widht = minWidth;
                    border.Height = minWidth;
                }
                else if (height >= minWidth && width <= maxWidth)
                {
                    border.Widht = height;
                    border.Height = height;
                }
                else
                {
                    border.Widht = maxWidth;
                    border.Height = maxWidth;
                }
            }
            else
            {
                if (width < minWidth)
                {
                    border.Height = minWidth;
                    border.Widht = minWidth;
                }
                else if (width >= minWidth && height <= maxWidth)
                {
                    border.Widht = width;
                    border.Height = width;
                }
                else
                {
                    border.Height = maxWidth;
                    border.Widht = maxWidth;
                }
            }
            return border;
        }

        /// <summary>
        /// Height keeps the 360:200 ratio for the given width; for example, width 720 gives
        /// (int)(720.0/360*200)=400.
        /// </summary>
        public static ImgBorderLength GetSingleWebPageLength(int width)
        {
            ImgBorderLength imgBorder = new ImgBorderLength();
            imgBorder.Widht = width;
            imgBorder.Height = (int)(width * 1.0 / SingleWebPageImgWidth * SingleWebPageImgHeight);

            return imgBorder;
        }

        /// <summary>
        /// Maps seconds to a dimension resource in the buckets (0,2], (2,5], (5,8], (8,13], (13,21]
        /// and above. Zero or negative lengths fall through to pmVoice5Width. Example: 10 seconds
        /// lands in (8,13] and uses pmVoice9Width.
        /// </summary>
        public static int GetVoiceLengthPx(int length, Context context)
        {
            if (length > 0 && length <= 2)//2秒
            {
                return context.Resources.GetDimensionPixelSize(Resource.Dimension.pmVoice15Width);
            }


            if (length > 2 && length <= 5)//5秒
            {
                return context.Resources.GetDimensionPixelSize(Resource.Dimension.pmVoice13Width);
            }

            if (length > 5 && length <= 8)//8秒
            {
                return context.Resources.GetDimensionPixelSize(Resource.Dimension.pmVoice11Width);
            }

            if (length > 8 && length <= 13)//13秒
            {
                return context.Resources.GetDimensionPixelSize(Resource.Dimension.pmVoice9Width);
            }

            if (length > 13 && length <= 21)//21秒
            {
                return context.Resources.GetDimensionPixelSize(Resource.Dimension.pmVoice7Width);
            }

            //大于21秒
            return context.Resources.GetDimensionPixelSize(Resource.Dimension.pmVoice5Width);
        }
        #endregion
    }
}
