/*
 * Listens to a DropDownListView. When the list's size changes near the bottom, the list jumps to
 * its end, and touches it intercepts close the soft keyboard. Errors are only logged.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.Content;

using JG.AppCore;
using Android.Util;


namespace SELVADEX.APP
{
    public class PMListListener : DropDownListView.IDropDownListSizeChanged,
        DropDownListView.IDropDownListInterceptTouchListener
    {
        DropDownListView list;
        Context context;

        public int MaxCountToSetLastPotion = 4;

        public PMListListener(DropDownListView list ,Context context)
        {
            this.list = list;
            this.context = context;
        }

        public void OnListSizeChanged()
        {
            try
            {
                // Example: Count 20, one header, one footer and MaxCountToSetLastPotion 4 give a
                // threshold of 14. A last visible position of 15 scrolls to 20, while 14 keeps the
                // current position.
                if (list.LastVisiblePosition > list.Count - MaxCountToSetLastPotion - list.HeaderViewsCount - list.FooterViewsCount)
                {
                    list.SetSelection(list.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Debug("PMList", ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        public void OnListInterceptTouch()
        {
            try
            {
                CommonUtils.CloseKeyboard(context);
            }
            catch (Exception ex)
            {
                Log.Debug("PMList", ExceptionUtil.GetExceptionMsg(ex));
            }
        }
    }
}
