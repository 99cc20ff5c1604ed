/*
 * Gathers enums and interfaces shared across screens: input and association modes, holder and
 * content kinds, and listener contracts for countdown timers, menu items, edit taps, web-client
 * loading stages and pager changes. Implementers of IPMHolder and IRCDBase supply views and
 * display strings. The interfaces themselves fix no call order.
 */
using System;

using Android.Views;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public enum AssociateInputType
    {
        Staff,
        TeacherOrParent
    }

    public enum AssociateType
    {
        ByMobile,
        ByCode,
        ByIdentity
    }

    public enum InputPhoNoType
    {
        UserRegist,
        User_RETRIEVE_PASSWORD
    }

    public interface ICountDownTimerListener
    {
        void OnFinish();

        /// <summary>
        /// The remaining time arrives in milliseconds as a long, so values beyond int range fit.
        /// </summary>
        void OnTick(long millisUntilFinished);
    }

    public interface IDefaultMenuItem
    {
        int GetIconResId();

        string GetTitle();
    }

    public interface IEditTap
    {
        void OnEditTap();
    }

    public enum PMEntryType
    {
        EntryBySD,
        EntryByContactDetail,
        EntryByInnerBrowser
    }

    public enum PMHolderType
    {
        LeftHolder,
        RightHolder,
        MiddleSingleHolder,
        MiddleMultyHolder,
        MiddleHtmlHolder,
        NotContainer
    }

    public interface IPMHolder
    {
        PMHolderType GetHolderType();

        View GetView();

        ContentType GetContentType();

        View GetSubView();

        void SetValues(PM pm);

        void FindViews(View parent);

        void RemoveSubView();

        void AddSubView(View subView);

        void SetUIState(PM pm);

        void ShowTimeMark(DateTime dt);
    }

    public enum RCDContentType
    {
        Draft,
        Collection
    }

    /// <summary>
    /// Every getter except GetID returns a string, so implementers format dates and labels
    /// themselves before returning them.
    /// </summary>
    public interface IRCDBase
    {
        long GetID();

        string GetHeadPicString();

        string GetLabelString();

        string GetTitleString();

        string GetDateString();

        string GetContentString();
    }

    public interface IUXWebClientListener
    {
        void LoadFinished();

        void StartLoading();

        void BeforeLoading();

        void Loading();
    }

    /// <summary>
    /// Reports the pager's new current item index as an int.
    /// </summary>
    public delegate void PagerCurrentItemChangedEvent(int curItem);
}
