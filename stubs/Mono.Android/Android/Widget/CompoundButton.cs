// Stand-in for Android's android.widget.CompoundButton, CheckBox, RadioButton and RadioGroup:
// a tap toggles the check (a radio button only checks, and unchecks the others of its group).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract partial class CompoundButton : Button
	{
		bool isChecked;
		IOnCheckedChangeListener checkedChangeListener;

		protected CompoundButton (Context context) : base (context) { }
		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected CompoundButton (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }

		public void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) { checkedChangeListener = listener; }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool Checked
		{
			get { return isChecked; }
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				if (CheckedChange != null)
					CheckedChange (this, new CheckedChangeEventArgs (value));
				if (checkedChangeListener != null)
					checkedChangeListener.OnCheckedChanged (this, value);
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual void Toggle () { Checked = !Checked; }

		public override bool PerformClick ()
		{
			if (!Enabled)
				return false;
			Toggle ();
			return base.PerformClick ();
		}

		[Register ("android/widget/CompoundButton$OnCheckedChangeListener", "", "Android.Widget.CompoundButton/IOnCheckedChangeListenerInvoker")]
		public partial interface IOnCheckedChangeListener : IJavaObject
		{
			void OnCheckedChanged (CompoundButton buttonView, bool isChecked);
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; private set; }
		}
	}

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public partial class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
	public partial class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioButton (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override bool Checked
		{
			get { return base.Checked; }
			set {
				base.Checked = value;
				var group = Parent as RadioGroup;
				if (value && group != null)
					group.OnChildChecked (this);
			}
		}

		public override void Toggle () { if (!Checked) Checked = true; }
	}

	[Register ("android/widget/RadioGroup", DoNotGenerateAcw = true)]
	public partial class RadioGroup : LinearLayout
	{
		public RadioGroup (Context context) : base (context) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RadioGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int CheckedRadioButtonId { get; private set; } = -1;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		internal void OnChildChecked (RadioButton button)
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is RadioButton && GetChildAt (i) != button)
					((RadioButton) GetChildAt (i)).Checked = false;
			CheckedRadioButtonId = button.Id;
			if (CheckedChange != null)
				CheckedChange (this, new CheckedChangeEventArgs (button.Id));
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; private set; }
		}
	}
}
