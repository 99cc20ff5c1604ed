// Stand-in for Android's android.widget.TextView, EditText and Button: keep their text (with its spans)
// and hint, and raise BeforeTextChanged, TextChanged and AfterTextChanged (to handlers and text
// watchers) when the text changes; a touch goes to the movement method (links).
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
		ICharSequence formatted;
		readonly System.Collections.Generic.List<ITextWatcher> watchers = new System.Collections.Generic.List<ITextWatcher> ();

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Text
		{
			get { return text; }
			set { SetText (value ?? ""); }
		}

		public ICharSequence TextFormatted
		{
			get { return formatted ?? new Java.Lang.String (text); }
			set { SetText (value == null ? "" : value.ToString ()); formatted = value is ISpanned ? value : null; }
		}

		public void SetText (string text, BufferType type) { Text = text; }

		/// <summary>The text as an editable: an edit through it changes the view's text.</summary>
		public IEditable EditableText { get { return new Editable (this); } }

		sealed class Editable : Java.Lang.Object, IEditable
		{
			readonly TextView view;
			public Editable (TextView view) { this.view = view; }
			public char CharAt (int index) { return view.text [index]; }
			public int Length () { return view.text.Length; }
			public IEditable Insert (int where, ICharSequence text) { view.Text = view.text.Insert (where, string.Concat (text)); return this; }
			public override string ToString () { return view.text; }
		}
		public void AddTextChangedListener (ITextWatcher watcher) { watchers.Add (watcher); }

		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
		public Android.Graphics.Paint Paint { get; } = new Android.Graphics.Paint ();
		public new Android.Text.Layout Layout { get { return Android.Text.Layout.Of (text, Paint); } }
		public int CompoundDrawablePadding { get; set; }
		public int TotalPaddingLeft { get { return PaddingLeft + (drawables [0] == null ? 0 : Math.Max (0, drawables [0].IntrinsicWidth) + CompoundDrawablePadding); } }
		public int TotalPaddingTop { get { return PaddingTop + (drawables [1] == null ? 0 : Math.Max (0, drawables [1].IntrinsicHeight) + CompoundDrawablePadding); } }

		readonly Android.Graphics.Drawables.Drawable [] drawables = new Android.Graphics.Drawables.Drawable [4];
		/// <summary>The drawables left, top, right and bottom of the text.</summary>
		public Android.Graphics.Drawables.Drawable [] GetCompoundDrawables () { return (Android.Graphics.Drawables.Drawable []) drawables.Clone (); }

		/// <summary>A touch on spanned text goes to the movement method first (a link's click).</summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			var spannable = formatted as ISpannable;
			if (MovementMethod != null && spannable != null && MovementMethod.OnTouchEvent (this, spannable, e))
				return true;
			return base.OnTouchEvent (e);
		}

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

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
			formatted = null;
			if (BeforeTextChanged != null)
				BeforeTextChanged (this, new TextChangedEventArgs (old, 0, old.Length, value.Length));
			foreach (var w in watchers.ToArray ())
				w.BeforeTextChanged (new Java.Lang.String (old), 0, old.Length, value.Length);
			text = value;
			if (TextChanged != null)
				TextChanged (this, new TextChangedEventArgs (value, 0, old.Length, value.Length));
			foreach (var w in watchers.ToArray ())
				w.OnTextChanged (new Java.Lang.String (value), 0, old.Length, value.Length);
			if (AfterTextChanged != null)
				AfterTextChanged (this, new AfterTextChangedEventArgs (EditableText));
			foreach (var w in watchers.ToArray ())
				w.AfterTextChanged (EditableText);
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
		public EditText (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { Focusable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int SelectionStart { get; private set; }
		int selectionEnd;
		public void SetSelection (int index) { SetSelection (index, index); }
		public void SetSelection (int start, int stop)
		{
			if (start < 0 || stop > Length ())
				throw new IndexOutOfRangeException ("setSelection (" + start + ", " + stop + ") out of text length " + Length ());
			SelectionStart = start; selectionEnd = stop;
		}
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Button (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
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
	public partial interface IEditable : ICharSequence
	{
		IEditable Insert (int where, ICharSequence text);
	}

	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3,
		TextVariationPassword = 128, TextVariationVisiblePassword = 144, NumberVariationPassword = 16,
	}
}
