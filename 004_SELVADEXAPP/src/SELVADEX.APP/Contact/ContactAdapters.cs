/*
 * Declares selection delegates and two enums for contact screens: where a selected contact came
 * from, and which purpose a contact adapter serves.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

using Android.Graphics;
using Android.Views.Animations;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Object = Java.Lang.Object;
using Environment = Android.OS.Environment;

namespace SELVADEX.APP
{
    public delegate void CompanySelectEvent(IContact element, ContactSourceTypeDroid sourceType);
    public delegate void UnionCompanySelectEvent(IContact element, ContactSourceTypeDroid sourceType);
    public delegate void SelectedCountChangeHandler(object sender, SelectedCountChangedArgs e);

    /// <summary>
    /// The eight members are numbered 0 to 7 in declaration order.
    /// </summary>
    public enum ContactSourceTypeDroid
    {
        Contact,
        ContactGroup,
        Company,
        UserFriend,
        LocalGroup,
        Union,
        AddressListByCompany,
        ContactListBySelect
    }

    /// <summary>
    /// Values are explicit: Unknow is -1 and the rest run from 1 to 13, so 0 matches no member and
    /// default(ContactAdapterType) has no name.
    /// </summary>
    public enum ContactAdapterType
    {
        Unknow = -1,
        SendPM = 1,
        SendInfo = 2,
        SendInfoByCompany = 3,
        AddressList = 4,
        ForwordToInfo = 5,
        ForwordToPm = 6,
        SmsInvite = 7,
        UnionSchollAddPerson = 8,
        CompanyAddPerson = 9,
        CompanyAddTeacher = 10,
        AddGroupMaster = 11,
        MPList = 12,
        BuildUpGroup = 13
    }

}
