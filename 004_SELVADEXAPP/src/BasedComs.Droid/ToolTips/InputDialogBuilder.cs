/*
 * Builds and shows a two-button dialog with a title, a label and one text field, and passes the
 * typed text to callbacks. The constructor inflates the layout and routes both buttons to this
 * object's OnClick, so the chained set methods only change views and fields. Create or Show then
 * wraps that same view in a Dialog styled toolTipDialog. Each Create makes a new Dialog and
 * replaces the stored one, so Hide dismisses only the latest.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace BasedComs.Droid.ToolTips
{
    /// <summary>
    /// Derives from Java.Lang.Object so the instance can be handed to SetOnClickListener as a Java
    /// listener for both buttons.
    /// </summary>
    public class InputDialogBuilder : Java.Lang.Object, View.IOnClickListener
    {
        Context context;
        /// <summary>
        /// Defaults to false, so the parameterless Create builds a dialog that back and outside
        /// touches cannot close unless setCancelable(true) was called.
        /// </summary>
        bool cancelable;
        View.IOnClickListener negativeListener;
        Action<string> leftAction;
        Action<string> rightAction;

        View view;

        TextView title;
        TextView inputTip;
        EditText inputEdit;
        Button leftBtn;
        Button rightBtn;

        string titleStr;
        string tipStr;
        string hintStr;
        /// <summary>
        /// Defaults to false, so the confirm button rejects blank input unless setCanEmpty(true) is
        /// called.
        /// </summary>
        bool canEmpty;
        Dialog dialog;

        public InputDialogBuilder(Context context)
        {
            this.context = context;
            InitView();
        }

        /// <summary>
        /// The left button is confirm and the right is cancel; their visibility and backgrounds
        /// come from the layout until setPositiveButton or setNegativeButton changes them.
        /// </summary>
        void InitView()
        {
            view = LayoutInflater.From(context).Inflate(Resource.Layout.TipDialog_Two_Input, null);
            title = view.FindViewById<TextView>(Resource.Id.title);
            inputTip = view.FindViewById<TextView>(Resource.Id.inputTip);
            inputEdit = view.FindViewById<EditText>(Resource.Id.inputEdit);

            leftBtn = view.FindViewById<Button>(Resource.Id.leftBtn);
            leftBtn.SetOnClickListener(this);
            rightBtn = view.FindViewById<Button>(Resource.Id.rightBtn);
            rightBtn.SetOnClickListener(this);

            leftBtn.Text = "确定";
            rightBtn.Text = "取消";
        }

        public InputDialogBuilder setTitle(string title)
        {
            this.titleStr = title;
            this.title.Text = title;
            return this;
        }
        public InputDialogBuilder setTitleVisibility(ViewStates visibility)
        {
            this.title.Visibility = visibility;
            return this;
        }
        public InputDialogBuilder setInputTip(string msg)
        {
            this.tipStr = msg;
            inputTip.Text = msg;
            return this;
        }
        public InputDialogBuilder setHint(string msg)
        {
            this.hintStr = msg;
            inputEdit.Hint = msg;
            return this;
        }
        public InputDialogBuilder setCanEmpty(bool canEmpty)
        {
            this.canEmpty = canEmpty;
            return this;
        }
        /// <summary>
        /// When the cancel button is hidden, confirm gets the full bottom-corner background; when
        /// both show, each gets its own corner. If this runs before setNegativeButton, the later
        /// call resets both backgrounds, so the final look does not depend on call order.
        /// </summary>
        public InputDialogBuilder setPositiveButton(string text = "确定")
        {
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
        /// The action receives the untrimmed text. When an action is set, confirming does not
        /// dismiss the dialog, so the action or its caller must call Hide.
        /// </summary>
        public InputDialogBuilder setPositiveClickAction(Action<string> leftAction)
        {

            this.leftAction = leftAction;
            return this;
        }
        public InputDialogBuilder setNegativeButton(string text = "取消")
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

        /// <summary>
        /// A listener set here takes precedence over any rightAction; only one of them runs on
        /// cancel.
        /// </summary>
        public InputDialogBuilder setNegativeClickListener(View.IOnClickListener listener)
        {
            negativeListener = listener;
            return this;
        }
        public InputDialogBuilder setNegativeClickAction(Action<string> rightAction)
        {
            this.rightAction = rightAction;
            return this;
        }
        public InputDialogBuilder setCancelable(bool cancelable)
        {
            this.cancelable = cancelable;
            return this;
        }

        /// <summary>
        /// The title and label are hidden when their stored strings are null or empty. Nothing here
        /// makes them visible again, so a later Create on the same builder leaves them hidden.
        /// </summary>
        public Dialog Create(bool cancelable)
        {
            dialog = new Dialog(context, Resource.Style.toolTipDialog);
            dialog.Window.SetContentView(view);
            dialog.SetCancelable(cancelable);
            dialog.SetCanceledOnTouchOutside(cancelable);
            if (string.IsNullOrEmpty(titleStr))
            {
                title.Visibility = ViewStates.Gone;
            }
            if (string.IsNullOrEmpty(tipStr))
            {
                inputTip.Visibility = ViewStates.Gone;
            }
            return dialog;
        }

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
        /// The empty-input check throws so that the shared catch turns its message into a toast.
        /// The same catch also turns any exception thrown by a callback into a toast instead of
        /// letting it propagate.
        /// </summary>
        public void OnClick(View v)
        {
            try
            {
                if (v == leftBtn)
                {
                    // Whitespace-only text counts as empty: "   " trims to "" and is rejected.
                    if (!canEmpty && (string.IsNullOrEmpty(inputEdit.Text) || string.IsNullOrEmpty(inputEdit.Text.Trim())))
                    {
                        throw new Exception("输入不能为空！");
                    }
                    if (leftAction != null)
                    {
                        leftAction(inputEdit.Text);
                    }
                    else
                    {
                        // With no confirm action, confirming only dismisses the dialog and the
                        // text is dropped.
                        Hide();
                    }
                }
                else if (v == rightBtn)
                {
                    if (negativeListener != null)
                    {
                        negativeListener.OnClick(v);
                    }
                    else if (rightAction != null)
                    {
                        rightAction(inputEdit.Text);
                    }
                    else
                    {
                        Hide();
                    }
                }
            }
            catch (Exception e)
            {
                // Uses the clicked view's context for the toast, so it works even if the dialog's
                // context is gone from this method's view.
                MsgToast.Builder(v.Context).ShowTextToast(e.Message);
            }
        }

        /// <summary>
        /// Gives callers direct access to the field, for example to read it or prefill it before
        /// showing.
        /// </summary>
        public EditText GetInputEditText()
        {
            return inputEdit;
        }

        /// <summary>
        /// Does not call setNegativeButton, so the cancel button keeps the look and visibility set
        /// by the layout or by earlier calls. A null cancelAction makes cancel simply dismiss.
        /// Unlike the parameterless Create, this defaults to cancelable.
        /// </summary>
        public void Show(string title, string label, Action<string> okAction, string hint = "", bool canEmpty = false,
    bool cancelable = true, Action<string> cancelAction = null)
        {
            setTitle(title);
            setInputTip(label);
            setHint(hint);
            setPositiveClickAction(okAction);
            setCanEmpty(canEmpty);
            setNegativeClickAction(cancelAction);
            Create(cancelable).Show();
        }
    }
}
