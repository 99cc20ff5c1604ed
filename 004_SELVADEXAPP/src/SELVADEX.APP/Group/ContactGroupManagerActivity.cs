/*
 * Shows a contact group's details: the company and group arrive as JSON intent extras, and the
 * screen shows labels, field values, an admin count and one count row per member role type.
 * OnCreate loads the group_details layout and binds its views before InitValue runs. InitValue
 * parses both extras, sets the group-type wording, fills the fields, loads the admin list and
 * builds the role rows from local ContactBL and PBBL data. The class is abstract and most steps
 * are virtual, so a derived screen can replace single steps while keeping this order.
 * RunGroupManagerActivity picks between the alter and viewing screens for a group.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using Uri = Android.Net.Uri;

namespace SELVADEX.APP
{
	public abstract class ContactGroupManagerActivity : BaseActivity
	{

		protected HomeButton homeBtn;
		protected TextView headerTitle;
		/// <summary>
		/// Holds "班级" for ClassGroup and "组" for any other type; InitGroupPre sets it, and it is
		/// put in front of the label texts.
		/// </summary>
		protected string groupPrefix;//班级 、 组

		protected ContactGroup contactGroup;
		protected Company company;

		protected CheckBox yxjrCheck;//允许加入
		protected TextView zumingLabel;
		protected TextView zuhaoLabel;
		protected TextView zuEwmLabel;//组二维码
		protected TextView checkLabel;

		protected TextView zumingText;
		protected TextView zuhaoText;
		protected TextView fenleiText;
		protected TextView glyText;

		protected Button commonBtn;
		protected ImageView zumingArrow, fenleiArrow;//班级表签箭头
		protected RelativeLayout zumingLayout;
		protected RelativeLayout fenleiLayout;
		protected RelativeLayout glyLayout;
		protected RelativeLayout ewmLayout; //组二维码
		protected RelativeLayout yxjrLayout;
		protected LinearLayout otherPersonLayout;
		protected LinearLayout commonBtnLayout;
		/// <summary>
		/// One holder per distinct role type, in the order first seen; UpdateOhterCount reuses
		/// these holders to change counts in place.
		/// </summary>
		protected List<DetailLineHolder> holderList;

		protected List<GroupAdmin> groupAdminLst;

		/// <summary>
		/// Any exception from inflating, binding or parsing the extras goes to AppUtil.LoadError,
		/// so a missing extra is reported instead of crashing the activity.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
				SetContentView(Resource.Layout.group_details);
				// Must run before InitValue, because InitGroupPre and InitUIValue write straight
				// into these fields.
				FindViews();
				InitValue();
			}
			catch (Exception ex)
			{
				AppUtil.LoadError(this, ex, "加载出错");
			}
		}

		private void FindViews()
		{
			homeBtn = FindViewById<HomeButton>(Resource.Id.group_details_homeButton);
			headerTitle = FindViewById<TextView>(Resource.Id.group_details_headerTitle);

			checkLabel = FindViewById<TextView>(Resource.Id.group_details_yxjr);
			yxjrCheck = FindViewById<CheckBox>(Resource.Id.group_details_checkBox);
			zumingLabel = FindViewById<TextView>(Resource.Id.group_details_zumingLabel);
			zumingText = FindViewById<TextView>(Resource.Id.group_details_zumingContent);
			zuhaoLabel = FindViewById<TextView>(Resource.Id.group_details_zuhaoLabel);
			zuhaoText = FindViewById<TextView>(Resource.Id.group_details_zuzhongContent);
			fenleiText = FindViewById<TextView>(Resource.Id.group_details_fenleiContent);
			glyText = FindViewById<TextView>(Resource.Id.group_details_zuzhong);

			zuEwmLabel = FindViewById<TextView>(Resource.Id.group_details_ewmCodeLabel);

			zumingLayout = FindViewById<RelativeLayout>(Resource.Id.group_details_zumingLayout);
			fenleiLayout = FindViewById<RelativeLayout>(Resource.Id.group_details_fenleiLayout);
			glyLayout = FindViewById<RelativeLayout>(Resource.Id.group_manager_line_root);
			ewmLayout = FindViewById<RelativeLayout>(Resource.Id.group_details_erweimaLayout);
			yxjrLayout = FindViewById<RelativeLayout>(Resource.Id.group_details_yxjLayout);
			zumingArrow = FindViewById<ImageView>(Resource.Id.group_details_zumingArrow);
			fenleiArrow = FindViewById<ImageView>(Resource.Id.group_details_businessClassArrow);

			otherPersonLayout = FindViewById<LinearLayout>(Resource.Id.group_details_otherPerson);
			commonBtnLayout = FindViewById<LinearLayout>(Resource.Id.btnLayout);
			commonBtn = FindViewById<Button>(Resource.Id.commonLoginBtn);
		}

		/// <summary>
		/// A missing or empty extra throws OperationException, which ends InitValue early and
		/// reaches the catch in OnCreate.
		/// </summary>
		protected virtual void GetCompanyExtra()
		{
			string json = Intent.GetStringExtra("JsonDataStrKey");
			if (string.IsNullOrEmpty(json))
			{
				throw new OperationException("获取机构数据失败");
			}
			company = JsonHelper.ParseFromJson<Company>(json);
		}

		protected virtual void GetContactGroupExtra()
		{
			string json = Intent.GetStringExtra("JsonDataStrKey2");
			if (string.IsNullOrEmpty(json))
			{
				throw new OperationException("获取组数据失败");
			}
			contactGroup = JsonHelper.ParseFromJson<ContactGroup>(json);
			// Called only after the group is parsed, so the label wording follows the group's real
			// type.
			InitGroupPre(contactGroup.GroupType);
		}

		/// <summary>
		/// Example: ClassGroup gives "班级名", "班级号" and "班级二维码" and hides the admin row; any other
		/// type gives "组名", "组号" and "组二维码" and shows it.
		/// </summary>
		protected virtual void InitGroupPre(ContactGroupType groupType)
		{
			if (groupType == ContactGroupType.ClassGroup)
			{
				groupPrefix = "班级";
				glyLayout.Visibility = ViewStates.Gone;
			}
			else
			{
				groupPrefix = "组";
				glyLayout.Visibility = ViewStates.Visible;
			}
			zumingLabel.Text = groupPrefix + "名";
			zuhaoLabel.Text = groupPrefix + "号";
			zuEwmLabel.Text = groupPrefix + "二维码";
			checkLabel.Text = "是否允许加入" + groupPrefix;
		}

		protected virtual void InitUIValue()
		{
			headerTitle.Text = contactGroup.GroupName;
			zumingText.Text = contactGroup.GroupName;
			fenleiText.Text = contactGroup.GrpTypeName;
			// Adding "" turns GroupNo into display text.
			zuhaoText.Text = contactGroup.GroupNo + "";
			yxjrCheck.Checked = contactGroup.IsAllowJoin;
		}

		/// <summary>
		/// Order matters: both extras must be parsed first, because InitUIValue, UpdateAdminCnt and
		/// AddDetailLines all read contactGroup.
		/// </summary>
		protected virtual void InitValue()
		{
			homeBtn.TitleString = GetString(Resource.String.groupManager);//分组管理
			GetCompanyExtra();
			GetContactGroupExtra();
			InitUIValue();
			UpdateAdminCnt();
			AddDetailLines();
		}


		protected virtual void UpdateAdminCnt()
		{
			// A null result becomes an empty list, so the label reads "0人" and groupAdminLst is
			// never null afterwards.
			groupAdminLst = ContactBL.GetInstance().GetGroupAdmin(contactGroup.GroupID) ?? new List<GroupAdmin>();
			glyText.Text = groupAdminLst.Count + "人";
		}

		/// <summary>
		/// Clears the container and rebuilds it from local data. Only the first entry for each
		/// ContactRoleTypeID makes a row and later duplicates are skipped, so the row shows that
		/// first entry's PeopleCount. Example: role IDs 11, 12, 11 give two rows, labelled 老师 and
		/// 学生.
		/// </summary>
		protected virtual void AddDetailLines()
		{
			otherPersonLayout.RemoveAllViews();
			List<RoleType> roleTypes;
			List<ContactGroup> items = ContactBL.GetInstance().GetContactGroupListLocal(contactGroup.CompanyID, contactGroup.GroupID);
			if (items != null && items.Count > 0)
			{
				List<long> existRoleTypeIDs = new List<long>();
				holderList = new List<DetailLineHolder>(items.Count);
				roleTypes = PBBL.GetInstance().GetRoleTypeListLocal(contactGroup.CompanyID);
				RoleType searchItem;
				foreach (ContactGroup item in items)
				{
					if (existRoleTypeIDs.FindIndex(n => n == item.ContactRoleTypeID) < 0)
					{
						existRoleTypeIDs.Add(item.ContactRoleTypeID);

						searchItem = roleTypes.Find(n => n.RoleTypeID == item.ContactRoleTypeID);
						// Falls back to "人员" when the role type is not in the local list; IDs 11
						// and 12 always get their fixed labels, whatever name the lookup found.
						string typeName = (searchItem == null) ? "人员" : searchItem.RoleTypeName;
						if (item.ContactRoleTypeID == 11)
						{
							typeName = "老师";
						}
						if (item.ContactRoleTypeID == 12)
						{
							typeName = "学生";
						}
						var holder = new DetailLineHolder(LayoutInflater, item.ContactRoleTypeID);
						SetHolderValue(holder, typeName, item.PeopleCount + "人");
						holderList.Add(holder);
					}
				}
			}

			// The rows are added only after the whole list is built, so the container gets them in
			// first-seen order.
			if (holderList != null && holderList.Count > 0)
			{
				foreach (DetailLineHolder holder in holderList)
				{
					otherPersonLayout.AddView(holder.RootView);
				}
			}
		}

		/// <summary>
		/// Refreshes counts without rebuilding. It finds an existing row by the role type ID stored
		/// in ContentRoot.Tag and rewrites its count, and it appends a new row for a role type not
		/// yet shown. Rows whose role type no longer appears stay in place.
		/// </summary>
		protected virtual void UpdateOhterCount()
		{
			List<ContactGroup> items = ContactBL.GetInstance().GetContactGroupListLocal(contactGroup.CompanyID, contactGroup.GroupID);
			if (items != null && items.Count > 0)
			{
				List<RoleType> roleTypes = PBBL.GetInstance().GetRoleTypeListLocal(contactGroup.CompanyID);
				List<long> existRoleTypeIDs = new List<long>();
				DetailLineHolder holder;
				if (holderList == null)
				{
					holderList = new List<DetailLineHolder>(items.Count);
				}
				foreach (ContactGroup item in items)
				{
					if (existRoleTypeIDs.FindIndex(n => n == item.ContactRoleTypeID) < 0)
					{
						existRoleTypeIDs.Add(item.ContactRoleTypeID);
						holder = holderList.Find(n => (int)n.ContentRoot.Tag == item.ContactRoleTypeID);
						if (holder != null)
						{
							holder.Content.Text = item.PeopleCount + "人";
						}
						else
						{
							var searchItem = roleTypes.Find(n => n.RoleTypeID == item.ContactRoleTypeID);
							string typeName = (searchItem == null) ? "人员" : searchItem.RoleTypeName;
							if (item.ContactRoleTypeID == 11)
							{
								typeName = "老师";
							}
							if (item.ContactRoleTypeID == 12)
							{
								typeName = "学生";
							}
							var aHolder = new DetailLineHolder(LayoutInflater, item.ContactRoleTypeID);
							SetHolderValue(aHolder, typeName, item.PeopleCount + "人");
							holderList.Add(aHolder);
							otherPersonLayout.AddView(aHolder.RootView);
						}
					}
				}
			}
		}


		protected virtual void SetHolderValue(DetailLineHolder holder, string typeName, string content)
		{
			holder.Label.Text = typeName;
			holder.Content.Text = content;
		}

		/// <summary>
		/// Wraps one inflated group_manager_line row. The role type ID is stored as the tag of the
		/// row's root, and UpdateOhterCount uses that tag to match data back to the row.
		/// </summary>
		protected class DetailLineHolder
		{

			public View RootView { get; private set; }
			public RelativeLayout ContentRoot { get; private set; }
			public TextView Label { get; private set; }
			public TextView Content { get; private set; }
			public ImageView Arrow { get; private set; }
			public DetailLineHolder(LayoutInflater inflater, long roleTypeId)
			{
				// Inflated with no parent; the caller attaches RootView to otherPersonLayout.
				this.RootView = inflater.Inflate(Resource.Layout.group_manager_line, null);
				this.ContentRoot = RootView.FindViewById<RelativeLayout>(Resource.Id.group_manager_line_root);
				this.ContentRoot.Tag = (Java.Lang.Object)roleTypeId;
				this.Label = RootView.FindViewById<TextView>(Resource.Id.group_manager_line_label);
				this.Content = RootView.FindViewById<TextView>(Resource.Id.group_manager_line_content);
				this.Arrow = RootView.FindViewById<ImageView>(Resource.Id.group_manager_line_arrow);
			}

		}


		/// <summary>
		/// Opens the alter screen when the group has admin role IDs and the read-only viewing
		/// screen otherwise; in both cases the company and group are passed on unchanged.
		/// </summary>
		public static void RunGroupManagerActivity(Context cotnext, Company company, ContactGroup contactGroup)
		{
			bool isAdamin = IsAdamin(contactGroup);
			if (isAdamin)
			{
				ContactGroupAlterActivity.RunContactGroupAlterActivity(cotnext, company, contactGroup);
				return;
			}
			ContactGroupViewingActivity.RunContactGroupViewingActivity(cotnext, company, contactGroup);
		}

		/// <summary>
		/// True only when GetGroupAdminRoleIDs returns a non-null, non-empty list.
		/// </summary>
		static bool IsAdamin(ContactGroup contactGroup)
		{
			bool isAdamin = false;
			List<long> ids = ContactBL.GetInstance().GetGroupAdminRoleIDs(contactGroup.CompanyID, contactGroup.GroupID);
			if (ids != null && ids.Count > 0)
			{
				isAdamin = true;
			}
			return isAdamin;
		}

		public override void Finish()
		{
			base.Finish();
			// Runs right after base.Finish so the closing transition uses these animations in
			// place of the default.
			OverridePendingTransition(Resource.Animation.right_from_left_to_middle_anim, Resource.Animation.left_from_middle_to_right_anim);
		}
	}
}
