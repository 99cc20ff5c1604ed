/*
 * Drives the header of an info detail screen. DetailAnimUtil works out where an indicator image
 * sits over one of three tabs (positions 0, 1 and 2) from their center coordinates.
 * GetTranslateMatrix places it and records the position, and GetTransAnimation then slides it from
 * that recorded position to a new one. DetailAdapterHelpter loads comment, favor and receiver
 * pages for one Info through InfoBL, turning a nonzero Ret into an OperationException and a null
 * Data into an empty list. It also shows a bottom list dialog of reply choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using SELVADEX.BL;
using System.Threading.Tasks;
using Android.Views;
using Android.Views.Animations;
using JG.AppCore;
using Android.Graphics;

namespace SELVADEX.APP
{
    /// <summary>
    /// 信息详情头部动画效果帮助类
    /// </summary>
    public class DetailAnimUtil
    {
        /// <summary>
        /// Distance from the image's own center to center0. The constructor takes the image's own
        /// center and the three tab centers, and derives this and the spacings below from them. For
        /// example, self 20 and centers 100, 200 and 300 give smallOffset 80, largeSpacing 200,
        /// smallLeftSpacing 100 and smallRightSpacing 100.
        /// </summary>
        private float smallOffset;
        private float largeSpacing;
        private float smallLeftSpacing;
        private float smallRightSpacing;
        /// <summary>
        /// Shared between both translation methods, so GetTranslateMatrix must run before the first
        /// GetTransAnimation call.
        /// </summary>
        private int curPosition;

        public DetailAnimUtil(float selftCenter, float center0, float center1, float center2)
        {
            smallOffset = center0 - selftCenter;
            largeSpacing = center2 - center0;
            smallLeftSpacing = center1 - center0;
            smallRightSpacing = center2 - center1;
        }

        public float GetOffset(ImageView self, View img)
        {
            // Left and Width are both ints, so the halving truncates: Left 150 and Width 41 give
            // 150 - 20 = 130.
            return img.Left - self.Width / 2;
        }

        public Matrix GetTranslateMatrix(int position)
        {
            float to = 0;
            // Positions outside 0 to 2 leave the shift at 0 but are still recorded as current.
            // With the example centers, position 2 gives 80 + 200 = 280.
            switch (position)
            {
                case 0:
                    to = smallOffset;
                    break;
                case 1:
                    to = smallOffset + smallLeftSpacing;
                    break;
                case 2:
                    to = smallOffset + largeSpacing;
                    break;
            }
            curPosition = position;

            var matrix = new Matrix();
            matrix.PostTranslate(to, 0f);
            return matrix;
        }

        /// <summary>
        /// Offsets here are measured from tab 1: position 0 is -smallLeftSpacing, 1 is 0 and 2 is
        /// smallRightSpacing. The start offset comes from curPosition.
        /// </summary>
        public Animation GetTransAnimation(int desPositon)
        {
            float from = 0;
            float to = 0;
            switch (desPositon)
            {
                case 0:
                    if (curPosition == 1)
                    {
                        from = 0;
                    }
                    else if (curPosition == 2)
                    {
                        from = smallRightSpacing;
                    }
                    else
                    {
                        // No animation is made when already at position 0 or when curPosition is
                        // unknown, and curPosition stays unchanged.
                        return null;
                    }
                    to = -smallLeftSpacing;
                    break;
                case 1:
                    if (curPosition == 0)
                    {
                        from = -smallLeftSpacing;
                    }
                    else if (curPosition == 2)
                    {
                        from = smallRightSpacing;
                    }
                    else
                    {
                        return null;
                    }
                    to = 0;
                    break;
                case 2:
                    if (curPosition == 0)
                    {
                        from = -smallLeftSpacing;
                    }
                    else if (curPosition == 1)
                    {
                        from = 0;
                    }
                    to = smallRightSpacing;
                    break;
            }
            curPosition = desPositon;

            TranslateAnimation animation = new TranslateAnimation(from, to, 0, 0);
            // FillAfter keeps the image at the end offset after the 300 ms slide.
            animation.FillAfter = true;
            animation.Duration = 300;
            return animation;
        }
    }

    /// <summary>
    /// 信息详情Adapter 帮助类
    /// </summary>
    public class DetailAdapterHelpter
    {
        private long roleId;
        private Info info;

        public DetailAdapterHelpter(long roleId, Info info, DetailAdapterType curAdapterTye)
        {
            this.roleId = roleId;
            this.info = info;
        }

        /// <summary>
        /// 获取评论列表
        /// </summary>
        /// <returns></returns>
        public async Task<List<InfoComment>> GetInfoCmtList(long maxId)
        {
            // maxId is passed through as the paging cursor with a page size of 20.
            var result = await InfoBL.GetInstance().GetCommentListByInfoAsync(info.CompanyID, info.InfoID, maxId, 20);
            if (result.Ret != 0)
            {
                throw new OperationException(result.Message);
            }
            else
            {
                return result.Data ?? new List<InfoComment>();
            }
        }
        public async Task<List<InfoFavor>> GetInfoFavorList(long maxId)
        {
            // No page size is passed here, unlike the comment and receiver queries.
            var result = await InfoBL.GetInstance().GetInfoFavorListAsync(info.CompanyID, info.InfoID, maxId);
            if (result.Ret != 0)
            {
                throw new OperationException(result.Message);
            }
            else
            {
                return result.Data ?? new List<InfoFavor>();
            }
        }
        public async Task<List<InfoReceiveRole>> GetInfoReceiveRoleList(int pageIndex)
        {
            // Only receivers whose status is Agreed are listed, 20 per page, selected by pageIndex
            // rather than by a cursor.
            var result = await InfoBL.GetInstance().GetInfoReceiveRoleListAsync(info.CompanyID, info.InfoID, InfoReceiveStatusEnum.Agreed, 20, pageIndex);
            if (result.Ret != 0)
            {
                throw new OperationException(result.Message);
            }
            else
            {
                return result.Data ?? new List<InfoReceiveRole>();
            }
        }
        public void ShowReplyDialog(Context context, string[] datas, Action<String> clickCallBack)
        {
            // Each call builds a new dialog and attaches its own click handler.
            BottomDialogUtil popUtil = new BottomDialogUtil(context);
            var adapter = new ConnerTextAdapter(context, datas);
            popUtil.List.Adapter = adapter;
            popUtil.List.ItemClick += (sender, e) =>
            {
                // The handler reads the tapped text through the adapter's indexer, passes it to
                // the callback and only then hides the dialog.
                clickCallBack(adapter[e.Position]);
                popUtil.HideDialog();
            };
            popUtil.ShowDialog();
        }
    }
}
