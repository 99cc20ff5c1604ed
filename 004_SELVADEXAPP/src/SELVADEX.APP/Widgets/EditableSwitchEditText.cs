/*
 * Switches an EditText between editable and locked. SwitchEditable(true) makes the field focusable
 * again and installs a touch listener that returns false, so touches reach the EditText.
 * SwitchEditable(false) clears focus, closes the keyboard through CommonUtils, removes
 * focusability and installs a listener that consumes every touch. SwitchEditable registers the two
 * nested classes as touch listeners.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
	/// <summary>
	/// 编辑框显示和锁定互相切换
	/// </summary>
	public class EditableSwitchEditText:EditText
	{
		public EditableSwitchEditText (Context context) : base(context)
		{
		}

		public EditableSwitchEditText (Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected EditableSwitchEditText (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public EditableSwitchEditText (Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}


		public void SwitchEditable(bool isEditable){
			if (isEditable == true) {
				var  uneditableInputFilter = new EditableInputFilter();
				this.Focusable = true;
				this.FocusableInTouchMode = true; 
				this.SetOnTouchListener(uneditableInputFilter);

			} else {
				var uneditableInputFilter = new UnEditableInputFilter ();
				this.ClearFocus ();
				CommonUtils.CloseKeyboard (this.Context);
				this.Focusable = false; //禁止通过键盘和鼟标等进行编辑
				this.FocusableInTouchMode = false; 
				this.SetOnTouchListener(uneditableInputFilter);
			}
		}
		/// <summary>
		/// 不可编辑的输入的过滤器
		/// </summary>
		private class UnEditableInputFilter:Java.Lang.Object,IInputFilter,View.IOnTouchListener
		{

			#region IInputFilter implementation

			public Java.Lang.ICharSequence FilterFormatted (Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
			{
				// Any non-empty inserted text is replaced by a MyCharSequence built from an empty
				// string; an empty source, such as a deletion, returns dest from dstart to dend,
				// which keeps the old text.
				if (source.Length() >= 1) {
					return new MyCharSequence ("");
				} else {
					return dest.SubSequenceFormatted (dstart, dend);
				}
			}

			#endregion

			#region IOnTouchListener implementation

			public bool OnTouch (View v, MotionEvent e)
			{
				// Returning true consumes the touch, so the EditText never handles it.
				return true;
			}


			#endregion
		}

		/// <summary>
		/// 可编辑的输入的过滤器
		/// </summary>
		private class EditableInputFilter:Java.Lang.Object,IInputFilter,View.IOnTouchListener
		{

			#region IInputFilter implementation

			public Java.Lang.ICharSequence FilterFormatted (Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
			{
				// Returning null tells Android to accept the input unchanged.
				return null;
			}

			#endregion

			#region IOnTouchListener implementation

			public bool OnTouch (View v, MotionEvent e)
			{
				return false;//让进行编辑
			}

			#endregion
		}
	}
}
