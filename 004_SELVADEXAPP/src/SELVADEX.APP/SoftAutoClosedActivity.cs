/*
 * Closes the soft keyboard when a touch goes down outside the focused text field.
 * DispatchTouchEvent tests each down event with IsShouldHideInput, then calls
 * CommonUtils.CloseKeyboard and HideSoftInput. The event is always passed on to the base class, so
 * the touch still reaches the views.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Views.InputMethods;

namespace SELVADEX.APP
{
    public class SoftAutoClosedActivity : BaseProtectedActivity
    {
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
            {
                View v = CurrentFocus;
                if (IsShouldHideInput(v, ev))
                {
                    CommonUtils.CloseKeyboard(this);
                    HideSoftInput();
                }
            }
            return base.DispatchTouchEvent(ev);
        }

        /// <summary>  
        /// 隐藏软键盘  
        /// </summary>  
        private void HideSoftInput()
        {
            // Uses the decor view's window token. Before the decor view exists, nothing is hidden.
            View v = Window.PeekDecorView();
            if (v == null) return;
            InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
            if (inputMethodManager.IsActive)
            {
                inputMethodManager.HideSoftInputFromWindow(v.WindowToken, 0);
            }
        }

        /// <summary>  
        /// 判断是否需要隐藏软键盘  
        /// 思路：点击任何不是EditText的区域  
        /// 点击EditText内部时，不需要隐藏。  
        /// 点击EditText外部，需要隐藏。  
        /// </summary>  
        /// <param name="v"></param>  
        /// <param name="e"></param>  
        /// <returns></returns>  
        public bool IsShouldHideInput(View v, MotionEvent e)
        {
            // Focus on anything other than an EditText, or no focus at all, keeps the keyboard.
            // The field's window position is compared with the touch point using strict bounds.
            // For example, a field at left 100, top 200, 300 wide and 50 high keeps the keyboard
            // for a touch at (150, 220), and hides it for a touch at (150, 260) or exactly on an
            // edge.
            if ((v != null) && (v is EditText))
            {
                int[] l = { 0, 0 };
                v.GetLocationInWindow(l);
                var left = l[0];
                var top = l[1];
                var bottom = top + v.Height;
                var right = left + v.Width;
                if (e.GetX() > left && e.GetX() < right && e.GetY() > top && e.GetY() < bottom
                    )
                {
                    // 点击EditText 不是隐藏.保留当前EditText的焦点  
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
}
