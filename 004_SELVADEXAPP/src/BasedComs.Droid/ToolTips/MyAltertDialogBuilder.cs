/*
 * Builds and shows a confirm/cancel dialog with an optional title and a message. The constructor
 * inflates the layout, hides both buttons and routes their clicks to OnClick. Chained set methods
 * reveal buttons and store callbacks; Create wraps the view in a Dialog styled toolTipDialog. The
 * ShowNoCancel, ShowSingleChoices and Show helpers run that chain in one call. Each Create
 * replaces the stored Dialog, and Hide dismisses only the latest.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace BasedComs.Droid.ToolTips
{
    /// <summary>
    /// Derives from Java.Lang.Object so the instance can be passed to SetOnClickListener as a Java
    /// listener.
    /// </summary>
    public class MyAltertDialogBuilder : Java.Lang.Object, View.IOnClickListener
    {
        private Context context;
        /// <summary>
        /// Defaults to false, so the parameterless Create makes a dialog that back and outside
        /// touches cannot close unless setCancelable(true) was called.
        /// </summary>
        private bool cancelable;
        /// <summary>
        /// A listener, when set, replaces the built-in behaviour for its button; the matching
        /// Action then never runs.
        /// </summary>
        private View.IOnClickListener positiveListener, negativeListener;
        private Action leftAction, rightAction;

        private View view;

        /// <summary>
        /// 标题
        /// </summary>
        private TextView title;
        /// <summary>
        /// 内容
        /// </summary>
        private TextView content;
        private Button leftBtn;
        private Button rightBtn;

        /// <summary>
        /// Only setTitle sets this. A null or empty value makes Create hide the title and enlarge
        /// the message.
        /// </summary>
        private string titleStr;
        private Dialog dialog;

        public MyAltertDialogBuilder(Context context)
        {
            this.context = context;
            InitView();
        }

        public static MyAltertDialogBuilder Builder(Context context)
        {
            return new MyAltertDialogBuilder(context);
        }

        /// <summary>
        /// Both buttons start hidden, so only buttons revealed through setPositiveButton or
        /// setNegativeButton appear in the dialog.
        /// </summary>
        void InitView()
        {
            view = LayoutInflater.From(context).Inflate(Resource.Layout.TipDialog_Two, null);
            title = view.FindViewById<TextView>(Resource.Id.title);
            content = view.FindViewById<TextView>(Resource.Id.content);

            leftBtn = view.FindViewById<Button>(Resource.Id.leftBtn);
            leftBtn.SetOnClickListener(this);
            rightBtn = view.FindViewById<Button>(Resource.Id.rightBtn);
            rightBtn.SetOnClickListener(this);

            leftBtn.Visibility = ViewStates.Gone;
            rightBtn.Visibility = ViewStates.Gone;
            leftBtn.Text = "确定";
            rightBtn.Text = "取消";
        }

        /// <summary>
        /// A null title shows as empty text, but titleStr stays null, so Create still hides the
        /// title.
        /// </summary>
        public MyAltertDialogBuilder setTitle(string title)
        {
            this.titleStr = title;
            this.title.Text = title ?? "";
            return this;
        }
        public MyAltertDialogBuilder setTitleVisibility(ViewStates visibility)
        {
            this.title.Visibility = visibility;
            return this;
        }
        public MyAltertDialogBuilder setMessage(string msg)
        {
            this.content.Text = msg ?? "";
            return this;
        }
        /// <summary>
        /// The first button revealed gets the full bottom-corner background. When the second is
        /// revealed, both get split left and right corners. For example, setPositiveButton then
        /// setNegativeButton first gives confirm the full corner, and then both buttons are reset
        /// to their own corners.
        /// </summary>
        public MyAltertDialogBuilder setPositiveButton(string text = "确定")
        {
            //弹出按钮
            leftBtn.Text = text;
            leftBtn.Visibility = ViewStates.Visible;
            if (rightBtn.Visibility != ViewStates.Visible)
            {
                leftBtn.SetBackgroundResource(Resource.Drawable.DialogBottomCorner);
            }
            else
            {
                rightBtn.SetBackgroundResource(Resource.Drawable.DialogBottomRightCornerBg);
                leftBtn.SetBackgroundResource(Resource.Drawable.DialogBottomLeftCorner);
            }
            return this;
        }

        /// <summary>
        /// Setting this means confirm no longer dismisses the dialog or runs leftAction; the
        /// listener must do both if they are needed.
        /// </summary>
        public MyAltertDialogBuilder setPositiveClickListener(View.IOnClickListener listener)
        {
            positiveListener = listener;
            return this;
        }
        public MyAltertDialogBuilder setPositiveClickAction(Action leftAction)
        {
            this.leftAction = leftAction;
            return this;
        }
        /// <summary>
        /// Applies the same background rule as setPositiveButton, with the roles of the two buttons
        /// swapped.
        /// </summary>
        public MyAltertDialogBuilder setNegativeButton(string text = "取消")
        {
            rightBtn.Text = text;
            rightBtn.Visibility = ViewStates.Visible;
            if (leftBtn.Visibility != ViewStates.Visible)
            {
                rightBtn.SetBackgroundResource(Resource.Drawable.DialogBottomCorner);
            }
            else
            {
                rightBtn.SetBackgroundResource(Resource.Drawable.DialogBottomRightCornerBg);
                leftBtn.SetBackgroundResource(Resource.Drawable.DialogBottomLeftCorner);
            }
            return this;
        }

        public MyAltertDialogBuilder setNegativeClickListener(View.IOnClickListener listener)
        {
            negativeListener = listener;
            return this;
        }
        public MyAltertDialogBuilder setNegativeClickAction(Action rightAction)
        {
            this.rightAction = rightAction;
            return this;
        }
        public MyAltertDialogBuilder setCancelable(bool cancelable)
        {
            this.cancelable = cancelable;
            return this;
        }

        /// <summary>
        /// With no title, the title is hidden and the message text is set to 16 dip. Nothing here
        /// restores either, so a later Create on the same builder keeps that look.
        /// </summary>
        public Dialog Create(bool cancelable)
        {
            dialog = new Dialog(context, Resource.Style.toolTipDialog);
            dialog.Window.SetContentView(view);

            dialog.SetCancelable(cancelable);
            dialog.SetCanceledOnTouchOutside(cancelable);

            if (string.IsNullOrEmpty(titleStr))
            {
                //无标题--Info
                title.Visibility = ViewStates.Gone;
                content.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
            }
            return dialog;
        }

        /// <summary>
        /// Uses the stored cancelable flag, which is false unless setCancelable changed it.
        /// </summary>
        public Dialog Create()
        {
            return Create(cancelable);
        }

        public void Hide()
        {
            if (dialog != null && dialog.IsShowing)
            {
                dialog.Dismiss();
            }
        }

        /// <summary>
        /// For each button, a listener takes precedence. Otherwise the dialog is dismissed and then
        /// the optional action runs, so the action runs after the dialog has closed.
        /// </summary>
        public void OnClick(View v)
        {
            try
            {
                if (v == leftBtn)
                {
                    //确定
                    if (positiveListener != null)
                    {
                        positiveListener.OnClick(v);
                    }
                    else
                    {
                        Hide();
                        if (leftAction != null)
                        {
                            leftAction();
                        }
                    }
                }
                else if (v == rightBtn)
                {
                    if (negativeListener != null)
                    {
                        negativeListener.OnClick(v);
                    }
                    else
                    {
                        Hide();
                        if (rightAction != null)
                        {
                            rightAction();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from a listener or action becomes a toast with its message instead
                // of propagating.
                MsgToast.Builder(v.Context).ShowTextToast(e.Message);
            }
        }

        /// <summary>
        /// Shows only the confirm button, because the cancel button stays hidden from InitView
        /// unless revealed earlier. Confirm just dismisses. Without a title the message uses the 16
        /// dip size.
        /// </summary>
        public void ShowNoCancel(string content,
            bool cancelable = true)
        {
            setMessage(content);
            setPositiveButton("确定");
            Create(cancelable).Show();
        }
        /// <summary>
        /// Same as the message-only form, but confirm dismisses and then runs okAction.
        /// </summary>
        public void ShowNoCancel(string content, Action okAction,
            bool cancelable = true)
        {
            setMessage(content);
            setPositiveButton("确定");
            setPositiveClickAction(okAction);
            Create(cancelable).Show();
        }

        public void ShowNoCancel(string title, string content,
            bool cancelable = true)
        {
            setTitle(title);
            setMessage(content);
            setPositiveButton("确定");
            Create(cancelable).Show();
        }
        public void ShowNoCancel(string title, string content, Action okAction,
            bool cancelable = true)
        {
            setTitle(title);
            setMessage(content);
            setPositiveButton("确定");
            setPositiveClickAction(okAction);
            Create(cancelable).Show();
        }

        /// <summary>
        /// Always non-cancelable: Create(false) ignores the stored flag, so the confirm button is
        /// the only way to close it.
        /// </summary>
        public void ShowSingleChoices(string content, Action okAction, string title, string okStr)
        {
            setTitle(title);
            setMessage(content);
            setPositiveButton(okStr);
            setPositiveClickAction(okAction);
            Create(false).Show();
        }

        /// <summary>
        /// Shows both buttons. A null action makes its button only dismiss the dialog. Defaults to
        /// cancelable, unlike the parameterless Create.
        /// </summary>
        public void Show(string title, string content, string okStr, string cancelStr,
            Action okAction = null, Action cancelAction = null, bool cancelable = true)
        {
            setTitle(title);
            setMessage(content);
            setPositiveButton(okStr);
            setNegativeButton(cancelStr);
            setPositiveClickAction(okAction);
            setNegativeClickAction(cancelAction);
            Create(cancelable).Show();
        }
    }
}
