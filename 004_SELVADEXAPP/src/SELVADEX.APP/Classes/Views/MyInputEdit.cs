using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 输入框：点击时通知IEditTap（用于收起表情、图片面板）
    /// </summary>
    public class MyInputEdit : EditText
    {
        private IEditTap editTapListener;

        public MyInputEdit(Context context) : base(context)
        {
            Init();
        }

        public MyInputEdit(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        protected MyInputEdit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        private void Init()
        {
            this.Click += (sender, e) =>
            {
                if (editTapListener != null) editTapListener.OnEditTap();
            };
        }

        public void SetOnEditTapListener(IEditTap listener)
        {
            this.editTapListener = listener;
        }
    }
}
