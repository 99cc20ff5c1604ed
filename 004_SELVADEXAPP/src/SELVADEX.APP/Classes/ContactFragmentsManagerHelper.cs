using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.View;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 通讯录的分页：首页为机构列表，点击机构进入该机构的全体联系人
    /// </summary>
    public class ContactFragmentsManagerHelper
    {
        private IContactActivity contactActivity;
        private ViewPager viewpager;
        private Context context;
        private ContactAdapterType entryType;
        private List<Fragment> fragList = new List<Fragment>();
        private ContactCompanyFragment companyFragment;

        public ContactFragmentsManagerHelper(IContactActivity contactActivity, ViewPager viewpager, Context context, ContactAdapterType entryType)
        {
            this.contactActivity = contactActivity;
            this.viewpager = viewpager;
            this.context = context;
            this.entryType = entryType;
        }

        /// <summary>
        /// 首页为机构列表（cpyIds不为空时只列这些机构）
        /// </summary>
        public List<Fragment> GetFragmentList(FragmentListType type, string title, List<long> cpyIds = null)
        {
            companyFragment = cpyIds == null ? new ContactCompanyFragment(entryType, title) : new ContactCompanyFragment(entryType, title, cpyIds);
            companyFragment.OnCompanyClick += CompanyFragment_OnCompanyClick;
            fragList = new List<Fragment>() { companyFragment };
            return fragList;
        }

        /// <summary>
        /// 不经机构列表，首页即为该机构的联系人
        /// </summary>
        public List<Fragment> GetFragmentList(FragmentListType type, long companyId, string title)
        {
            fragList = new List<Fragment>();
            var personFragment = CreatePersonFragment(companyId);
            if (personFragment != null)
            {
                fragList.Add(personFragment);
            }
            return fragList;
        }

        /// <summary>
        /// 机构进入其联系人；联谊机构节点进入联谊机构列表，再选一个进入其联系人
        /// </summary>
        private void CompanyFragment_OnCompanyClick(IContact element, ContactSourceTypeDroid sourceType)
        {
            Forward(companyFragment, element, () => sourceType == ContactSourceTypeDroid.AddressListByCompany ? CreateUnionFragment() : CreatePersonFragment(element.GetID()));
        }

        private ContactUnionFragment CreateUnionFragment()
        {
            var unionFragment = new ContactUnionFragment(entryType);
            unionFragment.OnUnionCompanySelect += (element, sourceType) => Forward(unionFragment, element, () => CreatePersonFragment(element.GetID()));
            return unionFragment;
        }

        /// <summary>
        /// 在from之后换上新的一页并翻过去
        /// </summary>
        private void Forward(Fragment from, IContact element, Func<Fragment> createNext)
        {
            try
            {
                var next = createNext();
                if (next == null)
                {
                    return;
                }
                int index = fragList.IndexOf(from);
                fragList = fragList.Take(index + 1).ToList();
                fragList.Add(next);
                contactActivity.ForwordChangeData(fragList, element.GetID());
            }
            catch (Exception ex)
            {
                MsgToast.Builder(context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 机构的全体联系人：该机构的全体群（没有时为第一个群）
        /// </summary>
        private ContactPersonFragment CreatePersonFragment(long companyId)
        {
            var company = PBBL.GetInstance().GetCompanyLocal(companyId);
            var groups = ContactBL.GetInstance().GetContactGroupListLocal(companyId) ?? new List<ContactGroup>();
            var group = groups.FirstOrDefault(n => n.GroupType == ContactGroupType.AllStaff) ?? groups.FirstOrDefault();
            if (company == null || group == null)
            {
                MsgToast.Builder(context).ShowIconToast("该机构暂无联系人", MessageType.Info);
                return null;
            }
            var personFragment = new ContactPersonFragment(entryType);
            viewpager.Post(() => personFragment.InitDatas(company, group, 0));
            return personFragment;
        }

        /// <summary>
        /// 机构、群或联系人变化：各页更新
        /// </summary>
        public void CompanyDataChangedUpdate()
        {
            viewpager.Post(() =>
            {
                foreach (var fragment in fragList.OfType<IContactFragment>())
                {
                    fragment.Update();
                }
            });
        }

        public void HanlderNewFriendPush(object sender, MenuUnReadCountChangedEventArgs e)
        {
            if (companyFragment == null) return;
            viewpager.Post(() => companyFragment.HanlderNewFriendPush(e));
        }

        public void HandleUserFriendChange(object sender, UserFriendChangedArgs e)
        {
            if (companyFragment == null) return;
            viewpager.Post(() => companyFragment.Update());
        }
    }
}
