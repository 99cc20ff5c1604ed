/*
 * Hides the soft keyboard when a touch goes down outside the focused EditText, using the same
 * checks as SoftAutoClosedActivity but on top of BaseActivity. Each down event is tested by
 * IsShouldHideInput, then the keyboard is closed through CommonUtils.CloseKeyboard and
 * HideSoftInput. The event is always passed on to the base class afterwards.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;

namespace SELVADEX.APP
{
    //代码方式实现关闭输入法
    public class SoftAutoClosedActivity2 : BaseActivity
    {
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
            {
                // 获得当前得到焦点的View，一般情况下就是EditText（特殊情况就是轨迹求或者实体案件会移动焦点）
                Android.Views.View v = this.CurrentFocus;
                if (this.IsShouldHideInput(v, ev))
                {
                    CommonUtils.CloseKeyboard(this);
                    HideSoftInput();
                }
            }

            return base.DispatchTouchEvent(ev);
        }


        // 隐藏软键盘
        private void HideSoftInput()
        {
            Android.Views.View v = Window.PeekDecorView();

            if (null == v)
            {
                return;
            }

            // 隐藏软键盘
            InputMethodManager iMM = (InputMethodManager) this.GetSystemService(Context.InputMethodService);
                
            // The keyboard is hidden only while the input method is active, using the decor view's
            // window token.
            if (iMM.IsActive)
            {
                iMM.HideSoftInputFromWindow(v.WindowToken, 0);
            }
        }

        // 是否需要隐藏软键盘
        public bool IsShouldHideInput(View v, MotionEvent e)
        {
            if (v != null && (v is EditText))
            {
                //如果第一个控件是EditText， 获取当前聚焦EditText所在的位置
                int[] leftTop = { 0, 0 };

                //获取输入框当前的location位置
                v.GetLocationInWindow(leftTop);

                int left = leftTop[0];
                int top = leftTop[1];
                int bottom = top + v.Height;
                int right = left + v.Width;

                // Strict comparisons mean a touch exactly on the field's edge hides the keyboard.
                // For example, a field at left 0, top 100, 200 wide and 40 high keeps the keyboard
                // for a touch at (50, 120), and hides it for a touch at (50, 140).
                if (e.GetX() > left && e.GetX() < right && e.GetY() > top && e.GetY() < bottom)
                {
                    //如果是，则说明触击点在edittext中。    
                    return false;
                }
                else
                {
                    // 点击外部隐藏键盘  
                    return true;
                }
            }

            return false;
        }
    }
}
