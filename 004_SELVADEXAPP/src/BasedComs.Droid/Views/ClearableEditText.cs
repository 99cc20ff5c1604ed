/*
 * Text field with a clear button laid over it. Initial inflates the ClearableEditText layout into
 * this RelativeLayout, applies XML attributes to the inner EditText, and wires the listeners.
 * While the class is registered as text watcher, the button is shown only when the field holds
 * text; on focus change it is shown only when the field is focused and non-empty. Clicking the
 * button empties the text and then calls the optional clear listener. When canBeEdited is false
 * the watcher is not registered and the EditText is disabled.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using BasedComs.Droid;
using SELVADEX.APP;

namespace BasedComs.Droid.Views
{
    /// <summary>
    /// Serves as its own text watcher for the EditText and as the click listener of the clear
    /// button.
    /// </summary>
    public class ClearableEditText : RelativeLayout, ITextWatcher, View.IOnClickListener
    {

        #region 编辑框定义
        private EditText editText;

        private Button clearButton;

        public ClearableEditText(Context context)
            : base(context)
        {
            // Null attrs skips attribute reading, leaving the field editable with the layout's own
            // settings.
            Initial(null);
        }

        public ClearableEditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initial(attrs);
        }

        public ClearableEditText(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initial(attrs);
        }

        /// <summary>
        /// 属性初始化
        /// </summary>
        /// <param name="attrs"></param>
        private void Initial(IAttributeSet attrs)
        {
            // Inflating with attachToRoot true makes the layout's views children of this control,
            // which is why the FindViewById calls below find them.
            var inflater = (LayoutInflater)this.Context.GetSystemService("layout_inflater");
            inflater.Inflate(Resource.Layout.ClearableEditText, this, true);
            editText = (EditText)FindViewById(Resource.Id.clearable_edit_text);
            editText.FocusChange += editText_FocusChange;
            //默认编辑
            bool canBeEdited = true;
            //获取属性
            if (attrs != null)
            {
                // Declared outside the try so finally can always recycle it.
                TypedArray array = null;
                // Any exception while reading attributes is swallowed; settings already applied
                // remain and canBeEdited keeps its last value.
                try
                {

                    array = this.Context.ObtainStyledAttributes(attrs, Resource.Styleable.ClearableEditText);
                    //Method0 获取InputType属性

                    editText.InputType = (Android.Text.InputTypes)array.GetInt(Resource.Styleable.ClearableEditText_android_inputType,
                        (int)Android.Text.InputTypes.ClassText);


                    // GetString gives null when no hint attribute is set, so the hint is cleared
                    // then.
                    editText.Hint = array.GetString(Resource.Styleable.ClearableEditText_android_hint);


                    //Method2获取canBeEdited属性
                    canBeEdited = array.GetBoolean(Resource.Styleable.ClearableEditText_canBeEdited, true);

                    // Black is used when no text color is given.
                    editText.SetTextColor(array.GetColor(Resource.Styleable.ClearableEditText_android_textColor,
                        Android.Graphics.Color.Black.ToArgb()));

                    ////获取文本字体大小

                    var textSize = array.GetDimension(Resource.Styleable.ClearableEditText_android_textSize,
                        (float)Commons.Utils.GetDimension(this.Context, Android.Util.ComplexUnitType.Dip, 15f));
                    // GetDimension has already converted the value to pixels, so it is applied in
                    // Px units to avoid a second scaling; the fallback is 15 dip converted through
                    // Commons.Utils.GetDimension.
                    editText.SetTextSize(ComplexUnitType.Px, textSize);

                    //编辑框设置文本
                    string text = array.GetString(Resource.Styleable.ClearableEditText_android_text);
                    if (!string.IsNullOrEmpty(text))
                    {
                        editText.Text = text;
                        // Puts the caret after the preset text.
                        editText.SetSelection(text.Length);
                    }

                }
                catch (System.Exception)
                {
                }
                finally
                {
                    if (array != null)
                    {
                        array.Recycle();
                    }
                }
            }
            // Only an editable field gets the watcher that toggles the clear button.
            if (canBeEdited)
            {
                //不可编辑时，需要注意的就是，为EditText动态设置监听器
                editText.AddTextChangedListener(this);

            }
            else
                editText.Enabled = false;
            // Starts Invisible, which still holds its space in the layout; later hides use Gone.
            clearButton = (Button)FindViewById(Resource.Id.clear_button);
            //默认设置隐藏图标
            clearButton.Visibility = ViewStates.Invisible;
            clearButton.SetOnClickListener(this);

        }

        /// <summary>
        /// Gaining focus shows the button only for non-empty text; losing focus always hides it.
        /// </summary>
        void editText_FocusChange(object sender, FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {

                if (editText.Length() > 0)
                {
                    clearButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    clearButton.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                clearButton.Visibility = ViewStates.Gone;
            }
        }
        #endregion

        /// <summary>
        /// 点击清空编辑框的内容
        /// </summary>
        /// <param name="v"></param>
        public void OnClick(View v)
        {
            // With the watcher registered, this empties the field and triggers OnTextChanged,
            // which hides the button before the clear listener runs.
            editText.Text = string.Empty;
            if (onClickClearListener != null)
                onClickClearListener.OnClick(v);

        }
        /// <summary>
        /// 文本改变后
        /// </summary>
        /// <param name="s"></param>
        public void AfterTextChanged(IEditable s)
        {

        }
        /// <summary>
        /// TextView文本改变前
        /// </summary>
        /// <param name="s">文本</param>
        /// <param name="start">开始位置</param>
        /// <param name="count">文本个数</param>
        /// <param name="after">结束位置</param>
        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        /// <summary>
        /// Only the length of the new text matters; 0 hides the button, anything else shows it.
        /// </summary>
        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            if (s.Length() > 0)
            {
                clearButton.Visibility = ViewStates.Visible;
            }
            else
            {
                clearButton.Visibility = ViewStates.Gone;
            }
        }

        public string Text
        {
            get
            {
                return editText.Text;
            }
            set
            {
                editText.Text = value;
            }

        }

        public void SetSelection(int index)
        {
            editText.SetSelection(index);
        }

        public void SetSelection(int start, int stop)
        {
            editText.SetSelection(start, stop);
        }
        /// <summary>
        /// Stops the EditText from taking focus so taps act as clicks instead of starting text
        /// entry; the listener is attached to the inner EditText, not to this layout.
        /// </summary>
        public override void SetOnClickListener(View.IOnClickListener l)
        {
            editText.Focusable = false;
            editText.FocusableInTouchMode = false;
            editText.SetOnClickListener(l);

        }

        #region 点击后右侧小图标需要处理业务
        /// <summary>
        /// Optional; called after the field has been emptied, with the clear button as the view
        /// argument.
        /// </summary>
        private View.IOnClickListener onClickClearListener;

        public void SetOnClearListener(View.IOnClickListener listener)
        {
            this.onClickClearListener = listener;
        }
        
        #endregion
    }
}
