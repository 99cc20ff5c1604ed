/*
 * Address-book screen built as a non-swipeable ViewPager of fragments supplied by
 * ContactFragmentsManagerHelper. Drilling into a company or group replaces the fragment list and
 * moves one page forward. Back and BackPager step one page left. While alive, the activity
 * forwards company, friend, unread-count and group changes from ContactBL and UnReadCountBL to the
 * helper, and it unsubscribes in OnDestroy. If setup throws, a dialog shows the error and finishes
 * the activity when confirmed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 通讯录入口
    /// </summary>
    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class ContactActivity : BaseFragmentActivity, IContactActivity
    {
        /// <summary>
        /// Passed to the helper to choose the address-list mode of the pages.
        /// </summary>
        ContactAdapterType entryType = ContactAdapterType.AddressList;
        public const string Tag = "ContactActivity";
        private UnScorllableViewPager viewpager;
        private ContactFragmentsManagerHelper fragListManager;
        ContactViewPagerAdapter adapter;  

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.circle_contactslayout);

                FindViews();

                InitViewPager();
                // Subscriptions come after InitViewPager because every handler uses
                // fragListManager or adapter, which must already exist.
                ContactBL.GetInstance().OnCompanyChanged += new EventHandler<CompanyChangedArgs>(ContactActivity_OnCompanyChanged);
                ContactBL.GetInstance().OnUserFriendChanged += new EventHandler<UserFriendChangedArgs>(ContactActivity_OnUserFriendChanged);
                UnReadCountBL.GetInstance().OnMenuUnReadCountChanged += new EventHandler<MenuUnReadCountChangedEventArgs>(ContactActivity_OnMenuUnReadCountChanged);
                ContactBL.GetInstance().OnContactGroupChanged += new EventHandler<ContactGroupChangedArgs>(ContactActivity_OnContactGroupChanged);
                ContactBL.GetInstance().OnContactGroupAndContactChanged += new EventHandler<ContactGroupAndContactChangedArgs>(ContactActivity_OnContactGroupAndContactChanged);
            }
            catch (System.Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel(ExceptionUtil.GetExceptionMsg(ex), () => { this.Finish(); }, false);
            }
        }

        /// <summary>
        /// Reported to the stat service by BaseFragmentActivity's page tracking, which runs because
        /// the id is not -1.
        /// </summary>
        protected override long GetPageId()
        {
            return 2000005;
        }

        /// <summary>
        /// Runs on the thread that raised the event. Only the group handler below moves its work
        /// onto the UI thread.
        /// </summary>
        void ContactActivity_OnContactGroupAndContactChanged(object sender, ContactGroupAndContactChangedArgs e)
        {
            fragListManager.CompanyDataChangedUpdate();
        }

        void ContactActivity_OnContactGroupChanged(object sender, ContactGroupChangedArgs e)
        {
            AppUtil.RunActionOnUIThread(this, () =>
                {
                    // Only deletions matter. If the visible page is a person list for the deleted
                    // company and group, the pager steps back one page.
                    if (e.state == DBState.Delete)
                    {
                        Fragment curF = adapter.GetItem(viewpager.CurrentItem);
                        if (curF is ContactPersonFragment)
                        {
                            if (((ContactPersonFragment)curF).IsCurrentPager(e.CompanyID, e.GroupID))
                            {
                                BackPager();
                            }
                        }
                    }
                });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Each new delegate still detaches the one added in OnCreate, because delegate
            // equality compares the target and the method.
            ContactBL.GetInstance().OnCompanyChanged -= new EventHandler<CompanyChangedArgs>(ContactActivity_OnCompanyChanged);
            ContactBL.GetInstance().OnUserFriendChanged -= new EventHandler<UserFriendChangedArgs>(ContactActivity_OnUserFriendChanged);
            UnReadCountBL.GetInstance().OnMenuUnReadCountChanged -= new EventHandler<MenuUnReadCountChangedEventArgs>(ContactActivity_OnMenuUnReadCountChanged);
            ContactBL.GetInstance().OnContactGroupChanged -= new EventHandler<ContactGroupChangedArgs>(ContactActivity_OnContactGroupChanged);
            ContactBL.GetInstance().OnContactGroupAndContactChanged -= new EventHandler<ContactGroupAndContactChangedArgs>(ContactActivity_OnContactGroupAndContactChanged);
        }

        private void FindViews()
        {
            viewpager = FindViewById<UnScorllableViewPager>(Resource.Id.contactsviewPager);
        }

        private void InitViewPager()
        {
            fragListManager = new ContactFragmentsManagerHelper(this,viewpager,this,entryType);
            adapter = new ContactViewPagerAdapter(SupportFragmentManager, fragListManager.GetFragmentList(FragmentListType.ALInitial, "通讯录"));
            
            viewpager.Adapter = adapter;
            // Always starts on the first page of the initial list.
            viewpager.SetCurrentItem(0, true);
        }

        /// <summary>
        /// Swaps in the new fragment list and then moves one page past the page that was current
        /// before the swap. For example, from page 1 it goes to page 2 of the new list. A null list
        /// becomes empty, and companyid is not read.
        /// </summary>
        public void ForwordChangeData(List<Android.Support.V4.App.Fragment> fragList,long companyid)
        {
            var index = viewpager.CurrentItem;
            adapter.ChangeData(fragList??new List<Android.Support.V4.App.Fragment>());
            viewpager.SetCurrentItem(index + 1, true);
        }

        #region 监听
        void ContactActivity_OnMenuUnReadCountChanged(object sender, MenuUnReadCountChangedEventArgs e)
        {
            fragListManager.HanlderNewFriendPush(sender, e);
        }


        void ContactActivity_OnUserFriendChanged(object sender, UserFriendChangedArgs e)
        {
            fragListManager.HandleUserFriendChange(sender, e);
        }

        void ContactActivity_OnCompanyChanged(object sender, CompanyChangedArgs e)
        {
            fragListManager.CompanyDataChangedUpdate();
        }
        #endregion

        /// <summary>
        /// On page 0 it returns false without calling the base method. On later pages it moves one
        /// page left and consumes the key, for example from page 2 to page 1.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Back)
            {
                if (viewpager.CurrentItem == 0)
                {
                    return false;
                }
                else
                {
                    var index=viewpager.CurrentItem-1;
                    viewpager.SetCurrentItem(index, true);
                    return true;
                }
                
            }
            return base.OnKeyDown(keyCode, e);
        }


        /// <summary>
        /// Does nothing on page 0.
        /// </summary>
        public void BackPager()
        {
            if (viewpager.CurrentItem > 0)
            {
                viewpager.SetCurrentItem(viewpager.CurrentItem - 1, true);
            }
        }


        /// <summary>
        /// Moves one page right; companyId is not read.
        /// </summary>
        public void ForwordPager(long companyId)
        {
            viewpager.SetCurrentItem(viewpager.CurrentItem + 1, true);
        }

    }
}
