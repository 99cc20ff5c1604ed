using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 底部已选择项的水平滚动条：内容为一行横排的视图，数量变化时通知
    /// </summary>
    public class MyHorizontalScrollView : HorizontalScrollView
    {
        public delegate void BottomCountChangedHandler(int dataCount);
        public delegate void BottomClearHandler();

        public event BottomCountChangedHandler OnBottomCountChanged;
        public event BottomClearHandler OnBottomClear;

        private LinearLayout content;

        public MyHorizontalScrollView(Context context) : base(context)
        {
            Init(context);
        }

        public MyHorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        protected MyHorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Init(Context context)
        {
            content = new LinearLayout(context);
            content.Orientation = Orientation.Horizontal;
            AddView(content, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));
        }

        public void AddContentView(View view, bool scrollToEnd)
        {
            content.AddView(view);
            CountChanged(scrollToEnd);
        }

        public void AddContentView(List<View> views, bool scrollToEnd)
        {
            foreach (View view in views)
            {
                content.AddView(view);
            }
            CountChanged(scrollToEnd);
        }

        public void RemoveContentView(View view)
        {
            content.RemoveView(view);
            CountChanged(false);
        }

        private void CountChanged(bool scrollToEnd)
        {
            if (scrollToEnd)
            {
                Post(() => ScrollTo(content.Width, 0));
            }
            if (OnBottomCountChanged != null)
            {
                OnBottomCountChanged(content.ChildCount);
            }
        }
    }
}
