/*
 * Base for two-line thumbnail content views with a title, a description and a picture. SetValue
 * fills the texts. For messages with a positive PMID it hands the remote thumbnail URL to
 * Universal Image Loader with this holder as listener; otherwise it decodes the path on a
 * background thread and posts the result to the activity's UI thread. _lUrl remembers the last
 * source, so a reused holder skips reloading an identical picture. Bitmaps from the loader
 * callbacks or from UpdatedImage are sized through PMUtil before display, with a placeholder on
 * null or error.
 */
namespace SELVADEX.APP
{
	using Android.App;
	using Android.Widget;
	using Android.Views;
	using Com.Nostra13.Universalimageloader.Core;
	using Com.Nostra13.Universalimageloader.Core.Assist;
	using Android.Content;
	using Android.Graphics;
	using Android.Graphics.Drawables;
	using BasedComs.Droid.Managers;
	using JG.AppCore;
	using BasedComs.Droid.ToolTips;
	using Java.Lang;
	using SELVADEX.BL;


	public abstract class PMThumHolder : PMSubHolder, IImageLoadingListener
	{
		private View _view;
		protected TextView thumTitle { get; set; }
		protected ImageView thumImg { get; set; }

		protected TextView thumDesc { get; set; }

		public override View View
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
		 
		/// <summary>
		/// Last image source bound; it starts as null, so the first SetValue always loads, because
		/// Equals against null returns false.
		/// </summary>
		protected string _lUrl; 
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
			return thumImg;
		}

		/// <summary>
		/// FindViews is virtual and called from this constructor, so an override runs before the
		/// subclass's own constructor body.
		/// </summary>
		public PMThumHolder(Context context, PMHolderType type)
		{
			var inflater = LayoutInflater.From(context);
			_view = inflater.Inflate(Resource.Layout.pm_with_thum_pic,null);
			FindViews(_view, type);
		}

		public override void SetValue(PM pm)
		{
			try
			{
				base.SetValue(pm);
                // PMContent must not be null here; the factory's GetSubView supplies an empty
                // TextContent when it is.
                thumTitle.Text = pm.PMContent.Title;
                thumDesc.Text = pm.PMContent.Desc;

				if (pm.PMID > 0)
				{
                    // A null ThumbImg throws here and ends in the toast handler.
                    if (!pm.PMContent.ThumbImg.Equals(_lUrl))
					{ 
						_lUrl = pm.PMContent.ThumbImg;
                        // The loader reports back through the IImageLoadingListener methods below.
                        ImageLoader.Instance.DisplayImage(_lUrl, thumImg, this);
					}
					
				}
                else if (!pm.PMContent.ThumbImg.Equals(_lUrl))
				{
					thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
                    _lUrl = pm.PMContent.ThumbImg;

                    var action = new System.Action(() => 
                    {
                    	var bitmap = BitmapUtil.GetUriBitmap(thumImg.Context, _lUrl, AttachmentImageType.Tiny);

                    	// The cast assumes the image view's context is an Activity, whose
                    	// RunOnUiThread brings the result back to the UI thread.
                    	if (thumImg!=null && thumImg.Context!=null)
                    	{
                    		Activity activity = (Activity)this.thumImg.Context;
							activity.RunOnUiThread(()=>
							{
								if (bitmap == null)
								{
									thumImg.SetImageBitmap(null);
									return;
								}

								var imgLength = PMUtil.GetWebPageImgLength(thumImg.Context, bitmap.Width, bitmap.Height);

                                var lp = this.thumImg.LayoutParameters;
								lp.Width = imgLength.Widht;
								lp.Height = imgLength.Height;
                                this.thumImg.LayoutParameters = lp;

								thumImg.SetImageBitmap(bitmap);

							});
                    		
                    	}
                    });
                    Thread thread = new Thread(action);
                    thread.Start(); 
				}
			}
			catch (System.Exception e)
			{
				MsgToast.Builder(thumImg.Context).ShowIconToast(e.GetExceptionMsg());
			}
		}

		public override void FindViews(View parent, PMHolderType type)
		{
			thumTitle = parent.FindViewById<TextView>(Resource.Id.info_content_title);
			thumImg = parent.FindViewById<ImageView>(Resource.Id.pm_thum_base_icon);

            thumDesc = parent.FindViewById<TextView>(Resource.Id.info_content_desc);
		}

        public void UpdatedImage(System.Uri uri, Bitmap image)
		{
			AppUtil.RunActionOnUIThread(thumImg, () =>
				{

					try
					{
						// Recycles the bitmap of a BitmapDrawable background before replacing the
						// picture; a background of any other drawable type throws
						// InvalidCastException, and the catch shows the placeholder.
						if (thumImg.Background != null)
						{
							var oldbitmap = ((BitmapDrawable)thumImg.Background).Bitmap;

							if (!oldbitmap.IsRecycled)
							{
								oldbitmap.Recycle();
							}
						}

						if (image == null)
						{
							thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
						}
						else
						{
							var imgLength = PMUtil.GetWebPageImgLength(thumImg.Context, image.Width, image.Height);

							var lp = thumImg.LayoutParameters;
							lp.Width = imgLength.Widht;
							lp.Height = imgLength.Height;
							thumImg.LayoutParameters = lp;

							thumImg.SetImageBitmap(image);
						}
					}
					catch (System.Exception)
					{
						thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
					}
				});
		}

		public void OnLoadingCancelled(string p0, View p1)
		{
		}

		/// <summary>
		/// Same steps as UpdatedImage, triggered by the loader when the remote thumbnail is ready.
		/// </summary>
		public void OnLoadingComplete(string p0, View p1, Bitmap image)
		{

			AppUtil.RunActionOnUIThread(thumImg, () =>
				{
					try
					{
						if (thumImg.Background != null)
						{
							var oldbitmap = ((BitmapDrawable)thumImg.Background).Bitmap;

							if (!oldbitmap.IsRecycled)
							{
								oldbitmap.Recycle();
							}
						}

						if (image == null)
						{
							thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
						}
						else
						{
							var imgLength = PMUtil.GetWebPageImgLength(thumImg.Context, image.Width, image.Height);

							var lp = thumImg.LayoutParameters;
							lp.Width = imgLength.Widht;
							lp.Height = imgLength.Height;
							thumImg.LayoutParameters = lp;

							thumImg.SetImageBitmap(image);
						}
					}
					catch (System.Exception)
					{
						thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
					}
				});
		}

		/// <summary>
		/// A load failure shows the placeholder picture.
		/// </summary>
		public void OnLoadingFailed(string p0, View p1, Com.Nostra13.Universalimageloader.Core.Assist.FailReason p2)
		{
			thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
		}
		/// <summary>
		/// The placeholder also shows while the remote picture is loading.
		/// </summary>
		public void OnLoadingStarted(string p0, View p1)
		{
			thumImg.SetImageResource(Resource.Drawable.default_pic_bg_2);
		} 
	}
}
