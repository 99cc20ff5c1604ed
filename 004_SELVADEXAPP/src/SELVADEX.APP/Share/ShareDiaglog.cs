/*
 * A dialog that previews the content held by the ShareUtil and offers a paged grid of share
 * targets. The constructor stores the context and ShareUtil, then init inflates the layout and
 * fills the text and image preview. For a forwarded item, it also inflates a quoted block, and it
 * builds the action pages and their indicator points. The pager is padded with a blank page at
 * each end, and selecting one snaps back to the nearest real page. Tapping an action reads its
 * numeric action type back from the item view, dispatches to the ShareUtil, a contact picker or
 * SMS, and then always dismisses the dialog.
 */
using System;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Widget;
using SELVADEX.BL;
using System.Collections.Generic;
using Android.Support.V4.View;
using BasedComs.Droid;
using Android.Views;
using BasedComs.Droid.ToolTips;
using System.Linq;

namespace SELVADEX.APP
{
	public class ShareDiaglog : Dialog
	{
		private Context _context;
		private GridView gv;
		private GridView gv1;
		private GridView gv2;
		private ShareUtil _su;
		private TextView titleTV;
		private TextView sendContent;
		private TextView TV_desc;
		private ImageView imageView;
		private View showView;
		private UxGridView imgAttempGrid;
		private GridViewImageAdapter imgAdapter;
		private Activity activity;
		private List<int> resIdList;
		private ViewPager mViewPager;
		private LinearLayout indicatorLayout;
		private List<View> viewPages;
		private ScrollView scrollView;
		private FrameLayout FLayout;
		private List<ImageView> pointList;
		/// <summary>
		/// The ShareUtil must be set before init runs, because init reads _su.content and
		/// _su._SourceType.
		/// </summary>
		public ShareDiaglog(Context context, int style, ShareUtil su) : base(context, style)
		{
			_context = context; 
			_su = su;
			init();
		}

		/// <summary>
		/// Flattens any content type into an InfoContent with Desc and ImageList. For the
		/// Information type it returns the same object cast, so changes to the result change the
		/// source.
		/// </summary>
		public InfoContent GetInfoContent(BaseContent content)//处理后的内容
		{
			InfoContent infoContent = new InfoContent();
			switch (content.Type)
			{
				case ContentType.Image:   //转发图片
					infoContent.ImageList = new List<ImageContent>();
					infoContent.ImageList.Add((ImageContent)content);
					break;
				case ContentType.MultiWebPage:
					var multiwebContent = (MultiWebPageContent)content;
					infoContent.Desc = multiwebContent.Desc ?? "";
					string url = "";
					string http = "";
					// Builds two variants: url holds only the links, while http holds "desc:url"
					// lines. For example, Desc "News" with items (A, u1) and (no desc, u2) gives
					// http "News\nA:u1\nu2" and url "News\nu1\nu2".
					if (multiwebContent.MsgList != null && multiwebContent.MsgList.Count > 0)
					{
						foreach (WebPageContent i in multiwebContent.MsgList)
						{
							url += "\n" + i.Url;
							if (!string.IsNullOrEmpty(i.Desc))
								http += "\n" + i.Desc+":"+i.Url;
							else
								http += "\n" + i.Url;
						}
					}
					url = infoContent.Desc + url;
					http = infoContent.Desc + http;
					// The labelled version is used unless it exceeds 500 characters, in which case
					// the shorter link-only text is used.
					if (!string.IsNullOrEmpty(http) && http.Length > 500)
					{
						infoContent.Desc = url;
					}
					else
					{
						infoContent.Desc = http;
					}

					break;
				case ContentType.WebPage: //转发单链接：此处要去掉空
					var content3 = (WebPageContent)content;
					infoContent.Desc = content3.Desc ?? "";
					// The URL is appended only when there is no description. An empty Desc with
					// Url "x" becomes "\nx".
					if (!string.IsNullOrEmpty(content3.Url) && string.IsNullOrEmpty(content3.Desc))
					{
						infoContent.Desc = infoContent.Desc + "\n" + content3.Url;
					}
					if (!string.IsNullOrEmpty(content3.ThumbImg))
					{
						infoContent.ImageList = new List<ImageContent>();
						infoContent.ImageList.Add(new ImageContent
						{
							ThumbImg = content3.ThumbImg
						});
					}
					break;
				case ContentType.InformationCmt:    //转发资讯  :此处要去除内容为空
					infoContent.ImageList = ((InfoCmtContent)content).ImageList;
					infoContent.Desc = ((InfoCmtContent)content).Desc ?? "";
					break;
				case ContentType.SingleWebPage:     // 转发头条的新闻  此处要去掉空
					var singlecontent = (SingleWebPageContent)content;
					infoContent.Desc = singlecontent.Desc ?? "";
					if (!string.IsNullOrEmpty(singlecontent.Url) && string.IsNullOrEmpty(singlecontent.Desc))
					{
						infoContent.Desc = infoContent.Desc + "\n" + singlecontent.Url;
					}
					if (!string.IsNullOrEmpty(singlecontent.ThumbImg))
					{
						infoContent.ImageList = new List<ImageContent>();
						infoContent.ImageList.Add(new ImageContent
						{
							ThumbImg = singlecontent.ThumbImg
						});
					}
					break;
				case ContentType.Information:   //转发资讯
					infoContent = (InfoContent)content;
					break;
				default:                        //转发文本
					infoContent.Desc = content.Desc ?? "";
					break;
			}
			return infoContent;
		}
		public void init()
		{
			SetContentView(Resource.Layout.su_share);
			sendContent = FindViewById<TextView>(Resource.Id.textViewCenter);
			imgAttempGrid = FindViewById<UxGridView>(Resource.Id.buttonImgs);
			scrollView = FindViewById<ScrollView>(Resource.Id.svContent);
			FLayout = FindViewById<FrameLayout>(Resource.Id.selectViewStub);
			TV_desc = FindViewById<TextView>(Resource.Id.textViewDesc);
			// The header must be filled before InitForwordLayout, which reuses the same info
			// object for the quoted content.
			Info info = new Info();
			info.InfoContent = ForwardBL.GetInstance().GetUXForwardInfoContent(_su.content, true);
			SetInfoHeaderValues(info);
			InitForwordLayout(info);
		
			// For any source other than Article, the selection frame gets half its layout height.
			if (_su._SourceType != ForwardSourceType.Article)
			{
				var fui = FLayout.LayoutParameters;
				fui.Height = fui.Height / 2;
				FLayout.LayoutParameters = fui;
			}	

			gv = FindViewById<GridView>(Resource.Id.gridView);
			mViewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
			var closeIv = FindViewById<ImageView>(Resource.Id.closeiv);
			closeIv.Click += IV_close_Click;
			// InitViewPager must run before InitIndicator, which sizes the points from
			// viewPages.Count.
			InitViewPager(resIdList);
			indicatorLayout = FindViewById<LinearLayout>(Resource.Id.indicator);
			InitIndicator(viewPages.Count);
			// Removing the handler before adding it keeps a single subscription if init runs more
			// than once.
			mViewPager.PageSelected -= mViewPager_PageSelected;
			mViewPager.PageSelected += mViewPager_PageSelected;
			try
			{
				// After one second, the preview scrolls back to the top, once the content views
				// have been laid out.
				new Handler().PostDelayed(new Java.Lang.Runnable(() =>
				{
					this.scrollView.FullScroll(FocusSearchDirection.Up);
				}), 1000);
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Only acts when the shared content is an InfoContent that quotes another item. Otherwise
		/// the view stub stays uninflated.
		/// </summary>
		private void InitForwordLayout(Info info)
		{
			if (_su.content is InfoContent)
			{
				var content = (InfoContent)_su.content;
				if (content.ForwordContent == null)
					return;

				var viewStub = FindViewById<ViewStub>(Resource.Id.forwardingViewStub);
				// The quoted block takes two thirds of the screen width, for example 720 px on a
				// 1080 px screen.
				int width = Context.Resources.DisplayMetrics.WidthPixels * 2 / 3;
				LinearLayout.LayoutParams vslp = (LinearLayout.LayoutParams)viewStub.LayoutParameters;
				vslp.Width = width;
				viewStub.LayoutParameters = vslp;
				// The views looked up in SetForwordContent exist only after this inflation, so the
				// order matters.
				viewStub.Inflate();
				SetForwordContent(info.InfoContent.ForwordContent);
			}
		}

		/// <summary>
		/// Fills the inflated quoted block with the title, the description and a square thumbnail.
		/// </summary>
		private void SetForwordContent(BaseContent baseContent)
		{
			var layout = FindViewById<RelativeLayout>(Resource.Id.layout);
			layout.SetBackgroundResource(Resource.Drawable.shareforwardborder);
			layout.SetPadding(8,0,4,10);
			var titleTv = FindViewById<TextView> (Resource.Id.textViewLeft);
			var IDTX = FindViewById<TextView> (Resource.Id.textViewLeft_ID);//用于显示重新评论的标题
			var descIv = FindViewById<ImageView> (Resource.Id.imageViewFroward);
			var descIvLP = (RelativeLayout.LayoutParams)descIv.LayoutParameters;
			// The thumbnail side is one seventh of the screen width, for example 154 px on 1080
			// px.
			descIvLP.Width = Context.Resources.DisplayMetrics.WidthPixels / 7;
			descIvLP.Height = Context.Resources.DisplayMetrics.WidthPixels / 7;
			descIv.LayoutParameters = descIvLP;
			titleTv.Text = baseContent.Title;
			IDTX.Text = baseContent.Desc;
			BasedComs.Droid.Managers.ImageLoaderManager.Instance().LoadSmallPic(descIv, baseContent.ThumbImg);
		}
		private void IV_close_Click(object sender, EventArgs e)
		{
			this.Dismiss();
		}

		private void SetInfoHeaderValues(Info info)
		{
			// The title, when present, takes the place of the description in the main text, and
			// emoji codes are converted for display.
			if (!string.IsNullOrEmpty(info.InfoContent.Title))
			{
				sendContent.TextFormatted = EmojiTools.TransEmoji(_context, info.InfoContent.Title + "\n");
			}
			else
			{
				sendContent.TextFormatted = EmojiTools.TransEmoji(_context, info.InfoContent.Desc);
			}
			if (info.InfoContent.ImageList != null && info.InfoContent.ImageList.Any())
			{
				// The image grid gets only the thumbnail paths of the attached images.
				imgAdapter = new GridViewImageAdapter(_context, (from n in info.InfoContent.ImageList select n.ThumbImg).ToList(), 70);
				imgAttempGrid.Adapter = imgAdapter;
			}
			// For web page types, the description also gets its own visible text view, and the
			// image grid is narrowed to 90 dip.
			if (_su.content.Type == ContentType.SingleWebPage || _su.content.Type == ContentType.MultiWebPage || _su.content.Type == ContentType.WebPage)
			{

				ViewGroup.LayoutParams uxParams = imgAttempGrid.LayoutParameters;
				uxParams.Width = CommonUtils.Dip2Px(_context, 90);
				TV_desc.Text = info.InfoContent.Desc;
				TV_desc.Visibility = ViewStates.Visible;
			}

		}

		/// <summary>
		/// The action type is not taken from the position. It is parsed from the hidden
		/// textViewMore text, which HashSetInit filled with the ForwarActionType value as an
		/// integer.
		/// </summary>
		private void gv_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			int position = e.Position;
			TextView textView = e.View.FindViewById<TextView>(Resource.Id.shareActionText);
			TextView tv = e.View.FindViewById<TextView>(Resource.Id.textViewMore);
			var item = System.Convert.ToInt16(tv.Text);
			try
			{
				switch (item)
				{
						
					case 0:
						{
							// Uses the forward content built with false, while the header preview
							// in init uses true.
							InfoContent infoContent = ForwardBL.GetInstance().GetUXForwardInfoContent(_su.content, false);
							IntentUtil.RunSelectContact(_context, "选择对象", infoContent, ContactAdapterType.ForwordToInfo);
							break;
						}
					case 1: //私信
						IntentUtil.RunSelectContactForResult(_context, "转发到好友", 11009, ContactAdapterType.ForwordToPm, 0);
						break;
					case 2: //短信
						{
							// Overwrites the shared content's Desc with the SMS text before
							// sending, so the ShareUtil keeps the changed description.
							_su.content.Desc = ForwardBL.GetInstance().GetUXForwardSMS(_su.content);
							CommonUtils.SendSMS(_context, "", _su.content.Desc);
							break;
						}
					case 8:
						//新浪
						_su.regToTalneNex();
						if (_su.content.ThumbImg != "")
						{
							_su.sendMultiMessage(false, false, true, false, false, false); // 第三个参数为图片。
						}
						else
						{
							_su.sendMultiMessage(false, false, true, false, false, false);
						}
						break;
					case 4:
						//微信
						_su.regToWx();
						_su.sendToWx(false);
						break;
					case 5:
						//微信朋友圈
						_su.regToWx();
						_su.sendToWx(true);
						break;
					case 6:
						//qq
						_su.onClickQQShare();
						break;
					case 7:
						//腾讯微博
						_su.TX_TalneNexShare();
						break;
				}
			}
			catch (Exception ex)
			{
				MsgToast.Builder(_context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}
			finally
			{
				// Runs on success and after a failure toast alike, so any tap closes the dialog.
				Dismiss();
			}
		}

		/// <summary>
		/// The keys must match the from array passed to SimpleAdapter in CreatePageView. The action
		/// type is stored as an int so it is rendered as text and can be parsed back on click.
		/// </summary>
		private IDictionary<string, object> HashSetInit(string name, object resID, ForwarActionType fat)
		{
			var dic = new Android.Runtime.JavaDictionary<string, object>();
			dic.Add("icon", resID);
			dic.Add("name", name);
			dic.Add("ForwarActionType", (int)fat);
			return dic;
		}
		/// <summary>
		/// The resIdList argument is not read. Pages come from the forward menu for the current
		/// source type.
		/// </summary>
		private void InitViewPager(List<int> resIdList)
		{
			viewPages = new List<View>();
			BaseContent content = new BaseContent();
			content.Title = "";
			ForwardInfo info = ForwardBL.GetInstance().GetForwardInfo(DeviceType.Noraml, _su._SourceType, "");

			List<ForwardAction> fa1 = new List<ForwardAction>();
			List<ForwardAction> fa2 = new List<ForwardAction>();
			// Actions flagged IsUXAction go to the upper grid (fa1), and all others go to the
			// lower grid (fa2), with menu order kept.
			if (info.ForwardMenu.Count > 0)
			{
				foreach (var a in info.ForwardMenu)
				{
					if (a.IsUXAction)
					{
						fa1.Add(a);
					}
					else
					{
						fa2.Add(a);
					}
				}
			}
			// Blank pages at index 0 and the last index give a bounce target. The pager starts on
			// page 1, the first real page.
			viewPages.Add(AppUtil.CreateNullView(_context));
			CreatePageView(fa1, fa2, viewPages);
			viewPages.Add(AppUtil.CreateNullView(_context));
			ComonViewPagerAdapter adapter = new ComonViewPagerAdapter(viewPages);
			mViewPager.Adapter = adapter;
			mViewPager.CurrentItem = 1;
		}
		/// <summary>
		/// Adds one page holding up to four actions from each list, removes those actions, and
		/// recurses until both lists are empty. For example, 6 UX and 3 other actions give one page
		/// of 4+3 and a second of 2+0, where the empty lower section is hidden.
		/// </summary>
		private void CreatePageView(List<ForwardAction> fa1, List<ForwardAction> fa2, List<View> viewPages)
		{
			int pos1 = 0;
			int pos2 = 0;
			if (fa1.Count > 0 || fa2.Count > 0)
			{
				try
				{
					View view = LayoutInflater.Inflate(Resource.Layout.su_layout_share_gridview, null);
					TextView tv1 = view.FindViewById<TextView>(Resource.Id.text);
					tv1.Text = string.Format("{0}转发", "星云");

					// These fields are reassigned on every page, so afterwards they refer to the
					// last page's grids.
					gv1 = view.FindViewById<GridView>(Resource.Id.gridView);
					gv2 = view.FindViewById<GridView>(Resource.Id.gridView1);

					
					var datea = new List<IDictionary<string, object>>();
					var dateb = new List<IDictionary<string, object>>();
					if (fa1.Count > 0)
					{
						for (var i = 0; i < 4 && i < fa1.Count; i++)
						{
							datea.Add(HashSetInit(fa1[i].Title, CommonUtils.GetResIDByName(_context, fa1[i].IconName, "drawable"), fa1[i].ActionType));
							pos1++;
						}
					}
					else
					{
						LinearLayout layoutView = view.FindViewById<LinearLayout>(Resource.Id.customForwarding1);
						layoutView.Visibility = ViewStates.Gone;
						gv1.Visibility = ViewStates.Gone;
					}
					if (fa2.Count > 0)
					{
						for (var i = 0; i < 4 && i < fa2.Count; i++)
						{
							dateb.Add(HashSetInit(fa2[i].Title, CommonUtils.GetResIDByName(_context, fa2[i].IconName, "drawable"), fa2[i].ActionType));
							pos2++;
						}
					}
					else
					{
						LinearLayout layoutView = view.FindViewById<LinearLayout>(Resource.Id.customForwarding);
						layoutView.Visibility = ViewStates.Gone;
						gv2.Visibility = ViewStates.Gone;
					}

					// Both grids map icon, name and action type to the same item views, which
					// gv_ItemClick later reads.
					SimpleAdapter adapter = new SimpleAdapter(_context, datea, Resource.Layout.su_gridview_item, new string[] { "icon", "name", "ForwarActionType" }, new int[] { Resource.Id.shareActionImage, Resource.Id.shareActionText, Resource.Id.textViewMore });
					SimpleAdapter adapter2 = new SimpleAdapter(_context, dateb, Resource.Layout.su_gridview_item, new string[] { "icon", "name", "ForwarActionType" }, new int[] { Resource.Id.shareActionImage, Resource.Id.shareActionText, Resource.Id.textViewMore });
					gv1.Adapter = adapter;
					gv2.Adapter = adapter2;
					gv1.ItemClick += gv_ItemClick;
					gv2.ItemClick += gv_ItemClick;
					viewPages.Add(view);
					fa1.RemoveRange(0, pos1);
					fa2.RemoveRange(0, pos2);
					if (fa1.Count > 0 || fa2.Count > 0)
					{
						CreatePageView(fa1, fa2, viewPages);
					}
				}
				catch (Exception ex)
				{
					// An exception is only logged, and any actions not yet placed get no page.
					Console.WriteLine(ex.ToString());
				}
			}
		}
		/// <summary>
		/// Snaps away from the blank end pages. With pages blank, A, B, blank, reaching index 3
		/// moves the pager to 2 and focuses point 2, and reaching index 0 moves it to 1.
		/// </summary>
		private void mViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
		{
			this.UpdatePointStatus(e.Position);
			if (e.Position == 0) //第一页
			{
				this.mViewPager.CurrentItem = 1;
				pointList[1].SetBackgroundResource(Resource.Drawable.point_focused);
			}
			else if (e.Position == this.viewPages.Count - 1) //最后一页
			{
				this.mViewPager.CurrentItem = e.Position - 1;
				pointList[e.Position - 1].SetBackgroundResource(Resource.Drawable.point_focused);
			}
		}

		/// <summary>
		/// Creates one point per page, including the blank ones, so point indexes match page
		/// indexes. The first and last points are hidden, and point 1 starts focused to match
		/// CurrentItem 1. The context must be an Activity for the cast.
		/// </summary>
		private void InitIndicator(int count)
		{
			LinearLayout.LayoutParams lp = AppUtil.GetPointParams();
			pointList = new List<ImageView>(count);
			for (int i = 0; i < count; i++)
			{
				ImageView image = new ImageView((Activity)_context);
				image.LayoutParameters = lp;
				pointList.Add(image);
				if (i == 0 || i == this.viewPages.Count - 1)
				{
					image.Visibility = ViewStates.Gone;
				}
				else if (i == 1)
				{
					image.SetBackgroundResource(Resource.Drawable.point_focused);
				}
				else
				{
					image.SetBackgroundResource(Resource.Drawable.point_unfocused);
				}
				this.indicatorLayout.AddView(image);
			}
		}
		/// <summary>
		/// Starts at 1 because point 0 belongs to the hidden leading blank page. The last point is
		/// also updated but stays hidden.
		/// </summary>
		private void UpdatePointStatus(int p)
		{
			for (int i = 1; i < pointList.Count; i++)
			{
				if (p == i)
				{
					pointList[i].SetBackgroundResource(Resource.Drawable.point_focused);
				}
				else
				{
					pointList[i].SetBackgroundResource(Resource.Drawable.point_unfocused);
				}
			}
		}
	}
}
