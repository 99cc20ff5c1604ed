/*
 * A compound button built on a LinearLayout that inflates a title text, a "new" hint text, a back
 * image and an icon, then styles them from XML attributes. Init must run before InitParams,
 * because InitParams writes to the views that Init looks up. The properties read and write those
 * views directly.
 */
using System;

using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
	public class HomeButton:LinearLayout
	{
		public HomeButton (Context context) : base(context)
		{
			Init (context);
		}

		public HomeButton (Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init (context);
			// Attribute styling is applied only when the view comes from XML; the single-Context
			// constructor keeps the layout's own values.
			InitParams(context,attrs);
		}

		/// <summary>
		/// This is the runtime wrapping constructor; it inflates nothing and leaves the view fields
		/// unset.
		/// </summary>
		protected HomeButton (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public TextView titleText;
		public TextView newText;
		private ImageView backImg;
		private ImageView icon;
		private void Init(Context context){
			var view = Android.Views.LayoutInflater.From (context).Inflate (Resource.Layout.HomeREButtom, this, true);
			titleText = view.FindViewById<TextView> (Resource.Id.tv_home_title);
			// The title copies its parent's pressed and selected state, so state-dependent colors
			// follow the whole button.
			titleText.DuplicateParentStateEnabled = true;
			newText = view.FindViewById<TextView> (Resource.Id.tv_home_new);
			backImg = view.FindViewById<ImageView> (Resource.Id.home_btn_back_img);
			icon = view.FindViewById<ImageView> (Resource.Id.home_btn_icon);	
		}
		private void InitParams(Context context, IAttributeSet attrs){
			TypedArray arr = context.ObtainStyledAttributes (attrs, Resource.Styleable.homeBtnAttrs);
			// Sizes come back in pixels and are applied with Px units; missing attributes default
			// to 36 px for the title and 24 px for the hint.
			float titleFontSize = arr.GetDimension (Resource.Styleable.homeBtnAttrs_hb_title_textsize, 36f);
			titleText.SetTextSize (Android.Util.ComplexUnitType.Px, titleFontSize);
			titleText.SetTextColor (arr.GetColor (Resource.Styleable.homeBtnAttrs_hb_title_text_color, context.Resources.GetColor (Resource.Color.appThemeColor)));
			titleText.Text = arr.GetString (Resource.Styleable.homeBtnAttrs_hb_title);

			float newFontSize = arr.GetDimension (Resource.Styleable.homeBtnAttrs_hb_new_textsize, 24f);
			newText.SetTextSize (Android.Util.ComplexUnitType.Px, newFontSize);
			newText.SetTextColor (arr.GetColor (Resource.Styleable.homeBtnAttrs_hb_new_text_color, context.Resources.GetColor (Resource.Color.appThemeColor)));
			newText.Text = arr.GetString (Resource.Styleable.homeBtnAttrs_hb_new_hint_txt);
			// The hint and the icon stay hidden (Gone) unless their boolean attribute is true.
			newText.Visibility = arr.GetBoolean (Resource.Styleable.homeBtnAttrs_hb_new_txt_visiable, false) ? ViewStates.Visible : ViewStates.Gone;

			icon.Visibility = arr.GetBoolean (Resource.Styleable.homeBtnAttrs_hb_icon_visiable, false) ? ViewStates.Visible : ViewStates.Gone;
			arr.Recycle ();
		}

		public ViewStates NewTextStates{ 
			get{return newText.Visibility;}
			set{newText.Visibility = value;}
		}
		public string NewTextString{ 
			get{ return newText.Text;}
			set{ newText.Text = value;}
		}
		public string TitleString{ 
			get{ return titleText.Text;}
			set{ titleText.Text = value;}
		}
		public ViewStates IconStates{ 
			get{return icon.Visibility;}
			set{icon.Visibility = value;}
		}
	}
}
