/*
 * Shows an image message as a thumbnail inside a message row. Messages with a positive PMID load
 * the remote thumbnail URL through the image loader. Other messages decode the local file on a
 * background Java thread and post the bitmap back to the UI thread, where SetImageBitmap resizes
 * the view to fit. _lUrl records the last source shown, so a reused holder skips reloading the
 * same picture.
 */
namespace SELVADEX.APP
{
	using System; 
	using Android.Widget;
	using Android.Views;
	using Android.Content;
	using Android.Graphics;
	using BasedComs.Droid.ToolTips;
	using BasedComs.Droid.Managers;
	using JG.AppCore;
	using SELVADEX.BL;

	public class PMImageHolder : PMSubHolder
	{
		private View _view;

		private string _lUrl;

		public  override View View
		{
			get
			{
				return _view;
			}
			set
			{
				_view = value;
			}
		}
		private ImageView Image
		{
			get;
			set;
		}
		public string GetCurUrl()
		{
			return this._lUrl;
		}

		public void SetCurUrl(string newPath)
		{
			this._lUrl = newPath;
		}

		public ImageView GetImgeView()
		{
			return Image;
		}

		public PMImageHolder(Context context, PMHolderType type)
		{
			var inflater = LayoutInflater.From(context);
			_view = inflater.Inflate(Resource.Layout.pm_image_layout, null);
			FindViews(_view, type);
		}

		public override void SetValue(PM pm)
		{
			try
			{
				base.SetValue(pm);
				var content = JsonHelper.ParseFromJson<ImageContent>(pm.Content);
				// A positive PMID selects the remote thumbnail; zero or a negative value selects
				// the local path.
				if (pm.PMID > 0)
				{
                    if (!content.ThumbImg.Equals(_lUrl))
					{   
						_lUrl = content.ThumbImg;
						ImageLoaderManager.Instance().LoadSmallPic(this.Image, content.ThumbImg);
					}
				}
                else if(!content.LocalUrl.Equals(_lUrl))
				{
					// The placeholder is shown at once because the decode below finishes later.
					Image.SetImageResource(Resource.Drawable.default_pic_bg_2);

                    _lUrl = content.LocalUrl;

					var action = new System.Action(() => 
						{ 
							// _lUrl is read when the thread runs, so the thread decodes whichever
							// local path the holder holds at that moment.
							var bitmap = BitmapUtil.GetUriBitmap(Image.Context, _lUrl, AttachmentImageType.Tiny);
							AppUtil.RunActionOnUIThread(Image, ()=>
								{
									this.SetImageBitmap(bitmap);
								});
						});
					Java.Lang.Thread thread = new Java.Lang.Thread(action);
					thread.Start(); 
				}
			}
			catch (Exception e)
			{
				// Any failure, including a JSON parse error, is shown as a toast instead of being
				// thrown.
				MsgToast.Builder(Image.Context).ShowIconToast(e.GetExceptionMsg());
			}
		}

		public override void FindViews(View parent, PMHolderType type)
		{
			Image = parent.FindViewById<ImageView>(Resource.Id.thum_img);
		}

		public override ContentType GetSubType()
		{
			return ContentType.Image;
		}

		private void SetImageBitmap(Bitmap bitmap)
		{
			if (bitmap == null)
			{
				Image.SetImageBitmap(null);
				return;
			}
			// The view's width and height are set from PMUtil's size for the bitmap's dimensions
			// before the bitmap is applied.
			var imgLength = PMUtil.GetImagViewLength(Image.Context, bitmap.Width, bitmap.Height);

			var lp = Image.LayoutParameters;
			lp.Width = imgLength.Widht;
			lp.Height = imgLength.Height;
			this.Image.LayoutParameters = lp;

			Image.SetImageBitmap(bitmap);
		}

		/// <summary>
		/// Posts to the UI thread, then applies the same sizing as the local decode path.
		/// </summary>
		public void UpdatedImage(System.Uri uri, Bitmap image)
		{
			AppUtil.RunActionOnUIThread(Image, () =>
				{
					this.SetImageBitmap(image);
				});
		}
	}
}
