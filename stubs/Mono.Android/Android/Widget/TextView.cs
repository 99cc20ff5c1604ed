// Stand-in for Android's android.widget.TextView, EditText and Button: keep their text and hint,
// and raise BeforeTextChanged, TextChanged and AfterTextChanged when the text changes.
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Text
		{
			get { return text; }
			set { SetText (value ?? ""); }
		}

		public ICharSequence TextFormatted
		{
			get { return new Java.Lang.String (text); }
			set { Text = value == null ? "" : value.ToString (); }
		}

		public string Hint { get; set; }
		/// <summary>The error shown on the field (SetError), or null.</summary>
		public string Error { get; private set; }
		public void SetError (string error) { Error = error; if (error != null) RequestFocus (); }
		public void SetError (ICharSequence error, Android.Graphics.Drawables.Drawable icon) { SetError (error == null ? null : error.ToString ()); }
		public InputTypes InputType { get; set; }
		public GravityFlags Gravity { get; set; }
		public int Length () { return text.Length; }

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		void SetText (string value)
		{
			var old = text;
			if (BeforeTextChanged != null)
				BeforeTextChanged (this, new TextChangedEventArgs (old, 0, old.Length, value.Length));
			text = value;
			if (TextChanged != null)
				TextChanged (this, new TextChangedEventArgs (value, 0, old.Length, value.Length));
			if (AfterTextChanged != null)
				AfterTextChanged (this, new AfterTextChangedEventArgs (null));
		}

		public void SetText (int resid) { Text = Context.GetString (resid); }
		public void SetTextSize (ComplexUnitType unit, float size) { }
		public void SetTextColor (Android.Graphics.Color color) { }
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { Focusable = true; }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Focusable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int SelectionStart { get; private set; }
		public void SetSelection (int index) { SelectionStart = index; }
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Text
{
	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (string text, int start, int before, int after)
		{
			Text = text; Start = start; BeforeCount = before; AfterCount = after;
		}

		public System.Collections.Generic.IEnumerable<char> Text { get; private set; }
		public int Start { get; private set; }
		public int BeforeCount { get; private set; }
		public int AfterCount { get; private set; }
	}

	public partial class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable) { Editable = editable; }
		public IEditable Editable { get; private set; }
	}

	[Register ("android/text/Editable", "", "Android.Text.IEditableInvoker")]
	public partial interface IEditable : ICharSequence { }

	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3,
		TextVariationPassword = 128, TextVariationVisiblePassword = 144, NumberVariationPassword = 16,
	}
}
