/*
 * Defines the business layer's shared vocabulary: numeric enums for message, contact, forwarding,
 * attachment and push state, two contact-selection interfaces, and delegate signatures for send
 * and push progress. Many enums declare extra names set equal to another member, sometimes one
 * declared further down, which C# allows. Such aliases carry the same value, so casts and
 * comparisons treat them as identical, and turning an aliased value back into text may give any of
 * its names. Stored or transmitted numbers follow the explicit values, so changing one changes the
 * meaning of existing data.
 */
using System;

namespace SELVADEX.BL
{
    #region Enum
    /// <summary>
    /// Members take implicit values, Dynamic 0 and Static 1, so reordering them changes their
    /// numbers.
    /// </summary>
    public enum DiscoverMenuType
    {
        Dynamic,
        Static,
    }

    /// <summary>
    /// No member is 0, so default(VerifyCodeType) or an unset field holds a value that matches no
    /// name.
    /// </summary>
    public enum VerifyCodeType
    {
        UserRegister = 4, FindPassword = 5, modPhoneNo = 6,
        Public = 1,
        External = 2,
        Inner = 3,
    }

    public enum SceneType
    {
        Info = 1,
        PM = 2,
        FBlog = 3,
        MP = 4,
    }

    public enum UXSceneType
    {
        /// <summary>
        /// INFO refers to Info before Info is declared and so also equals 1.
        /// </summary>
        INFO = Info,
        None = 0,
        Info = 1,
        Comment = 2,
        PM = 3,
    }

    public enum ForwarActionType
    {
        ForwardUXInfo = 0,
        ForwardUXPM = 1,
        ForwardSMS = 2,
        ForwardUXFriendCircle = 3,
        ForwardWXFriend = 4,
        ForwardWXFriendCircle = 5,
        ForwardQQFriend = 6,                                            
        ForwardQQMBlog = 7,
        ForwardJalvabexMBlog = 8
    }

    public enum ForwardSourceType
    {
        Article = Web, H5 = Web, UXInnerBrowserShare = Web,
        Info = 0,
        PM = 1,
        Web = 2,
        InfoList = 3,
    }

    public enum DeviceType
    {
        /// <summary>
        /// Noraml aliases Android, so it is 3; the type has no 0 member, leaving its default
        /// unnamed.
        /// </summary>
        Noraml = Android,
        Web = 1,
        Ios = 2,
        Android = 3,
        WindowsPhone = 4
    }

    public enum MsgType
    {
        Toast = 0,
        MsgBox = 1,
    }

    public enum DBState
    {
        /// <summary>
        /// DeleteDB and InitDb resolve to 0 and 1, while NoChange takes 3 so it stays distinct from
        /// Update at 2.
        /// </summary>
        DeleteDB = Delete, InitDb = Insert, NoChange = 3,
        Delete = 0,
        Insert = 1,
        Update = 2,
    }
    public enum InfoChangeType
    {
        Common = InfoFavor,
        Info = 0,
        Favorite = 1,
        Comment = 2,
        InfoFavor = 3,
        ReceiveRole = 4,
    }

    public enum LoginType
    {
        Sys, // 系统登录
        Other,
    }

    public enum ContactSelectionType
    {
        /// <summary>
        /// Null is 0, so it is what an unset field of this type holds.
        /// </summary>
        Null = 0,
        Company = 1,
        UserFriend = 2,
        ContactGroup = 3,
        Contact = 4,
        ContactParent = 5,
        MP = 6,
        GroupAdmin = 7,
        Other = 99,
    }

    /// <summary>
    /// Lets selectable list entries expose an id, a key, their selection state and which
    /// ContactSelectionType they are.
    /// </summary>
    public interface IContactSelection
    {
        Int64 GetID();
        string GetKey();
        bool IsSelected();

        ContactSelectionType GetDataType();
    }

    /// <summary>
    /// Adds the ids, display text, avatar urls and app status a contact entry needs on top of
    /// IContactSelection.
    /// </summary>
    public interface IContact : IContactSelection
    {
        Int64 GetCompanyID();
        Int64 GetUserID();
        Int64 GetRoleID();

        string GetPicUrl();

        string GetPyCode();

        string GetDefaultImageUrl();

        string GetTitle();

        string GetRemarkTitle();
        string GetRoleTitle();

        string GetPeopleCountDesc();
        string GetSmsCountDesc();

        ContactAppStatus GetAppStatus();
    }

    public enum StaffLevel
    {
        Normal = 0,
        SysFrtGrade = 1,
        SysScdGrade = 2,
        CompanyFrtGrade = 11,
        CompanyScdGrade = 12,
    }

    public enum SendType
    {
        Information = Info, Feedback = Comment, Users = PM,
        Info = 0,
        Comment = 1,
        PM = 2,
    }

    public enum TipsLevel
    {
        Numerical = 0, // 数值
        Point = 1, // 红点
    }

    public enum MPMenuType
    {
        None = 0,
        UXClient = 1,
        UXServer = 2,
        Link = 3,
        DevApi = 4,
        PM = 5,
    }

    public enum MPType
    {
        None = 0,
        Sys = 1,
        Normal = 2,
        Company = 3,
    }

    public enum PMSType
    {
        PrivateChat = 0,
        GroupChat =1,
        MPAccount = 2,
    }

    public enum PMType
    {
        Text = 0,
        Picture = 1,
        Voice =2,
    }

    public enum BillType
    {
        Company= 1,
        SchClass = 2,
        StaffGrp = 3,
    }

    public enum AttachmentTypeEnum
    {
        Picture = 1,
        Voice = 2,
        Avatar = 3,
        Video = 4,
        Temp = 5,
        Logs = 6,
        SysFile = 7,
        /// <summary>
        /// Every alias here maps onto Picture 1, Voice 2 or Avatar 3, so many names share those
        /// numbers; Other stands apart at 99.
        /// </summary>
        图片 = Picture, Image = Picture, Focus = Picture, Fixed = Picture, Middle = Picture, Small = Picture,
        Audio = Voice, AUDIO = Voice,
        AVATAR = Avatar, User = Avatar, UserHeadPic = Avatar, RoleHeadPic = Avatar, GroupHeadPic = Avatar, Company = Avatar,
        Other = 99
    }

    public enum SendState
    {
        /// <summary>
        /// Failure and None alias Fail (-1) and Draft (0), so an unset SendState reads as Draft.
        /// </summary>
        Failure = Fail, None = Draft,
        Fail = -1,
        Draft = 0,
        Pending = 1,
        Sending = 2,
        Success = 3
    }

    public enum ContentType
    {
        /// <summary>
        /// The aliases collapse onto the members below, while RecomMessage and AlertMessage are new
        /// values 15 and 16 filling the gap between WebHtml 14 and AppData 20.
        /// </summary>
        TEXT = Text, Content = Text, TextContentType = Text, ImageContentType = Image, VoiceContentType = Voice, VideoContentType = Video, WEBPAGE = Webpage, WebPage = Webpage, WebPageContentType = Webpage, MULTIWEBPAGE = MultiWebpage, MultiWebPage = MultiWebpage, MultiPageContentType = MultiWebpage, SINGLEWEBPAGE = SingleWebPage, SingleContextPageContentType = SingleWebPage, WebHTMLContentType = WebHtml, BusinessCard = VCard, InfoContent = Info, InfoContentType = Info, Information = Info, Think = Info, InformationCmt = InfoCmt, Undefined = Unknown, DefaultThumContentType = Unknown, RecomMessage = 15, AlertMessage = 16,
        Unknown = 0,
        Text = 1,
        Image = 2,
        Voice = 3,
        Music = 4,
        Video = 5,
        Location = 6,
        Webpage = 7,
        MultiWebpage = 8,
        File = 9,
        Emoji = 10,
        VCard = 11,
        SingleWebPage = 12,
        ADPage = 13,
        WebHtml = 14,
        AppData = 20,
        Event = 99,
        Info = 101,
        InfoCmt = 102,
    }

    public enum EmojiType
    {
        System = 0,
        External = 1,
    }

    public enum InfoCmtGType
    {
        Info = 0,
        Receiver = 1,
    }

    public enum ContactSourceType
    {
        /// <summary>
        /// Each alias points to a base member, for example CheckCompanys equals SmsInvite 8; there
        /// is no 0 member.
        /// </summary>
        Cpy = Contact, Cpys = Contact, CompanyContactGroup = Contact, CheckCompanys = SmsInvite, Friends = UserFriend, Alliance = UnionSchool, PbGroup = PMGroup,
        Contact = 1,
        Info = 2,
        PMGroup = 3,
        PM = 4,
        UserFriend = 5,
        UnionSchool = 6,
        NoUnionSchool = 7,
        SmsInvite = 8,
    }

    public enum SDType
    {
        /// <summary>
        /// SD aliases MP, so both are 3, the same number SDTypeSub.MP uses.
        /// </summary>
        SD = MP,
        AD = 0,
        Info = 1,
        PM = 2,
        MP = 3
    }

    public enum SDTypeSub
    {
        None = 0,
        MP = 3,
    }

    public enum ContactAppStatus
    {
        FullMember = App, NormalMember = Sms, UnFriend = None,
        App = 1,
        Sms = 2,
        None = 3,
    }

    public enum UserSourceType
    {
        FrdUser = Friend, Recommand = Contact,
        None = 0,
        UCUXin = 1,
        Friend = 2,
        Contact = 3,
        MP = 4,
    }

    public enum CompanyType
    {
        /// <summary>
        /// All aliases None, so both are -1; Member, at 22, has no base member of its own.
        /// </summary>
        All = None, Member = 22,
        None = -1,
        EduSchool = 11,
        EduBureau = 12,
        EduOther = 19,
        Enterprise = 21, 
        UnionSchool = 99,
    }

    public enum ContactGroupType
    {
        /// <summary>
        /// The aliases resolve to the kinds below, which fall into staff values 1 to 3, school
        /// values 11 to 15 and Util 21.
        /// </summary>
        Class = SchClassGroup, CLASS = SchClassGroup, ClassGroup = SchClassGroup, OtherCustomGroup = Util, RELATION = SchSingleParent, TeacherParentGroup = SchAllParent, 通讯录 = AllStaff,
        All = 0,
        AllStaff = 1,
        StaffGroup = 2, // 部门
        SingleStaff = 3,
        SchAllParent = 11,
        SchGradeGroup = 12, //　年级
        SchClassGroup = 13, // 班级
        SchSingleParent = 14,
        SchSingleStudent = 15,
        Util = 21, // App Service创建的特有群
    }

    public enum ContactInfoViewType
    {
        None = 0,
        Contact = 1,
        ContactParent = 2,
        SendForValidation = 3,
        RvForValidation = 4,
        Friend = 5,
        RelationDeleted = 6,
        Search = 7,
    }

    public enum UserFriendStatus
    {
        /// <summary>
        /// AddOut and Pedding both alias SendForValidation 1; RelationDeleted is negative, below
        /// None.
        /// </summary>
        IsFriend = Friend, AddOut = SendForValidation, Pedding = SendForValidation, NonValid = RelationDeleted,
        None = 0,
        SendForValidation = 1,
        RvForValidation = 2,
        Friend = 3,
        RelationDeleted = -1,
    }

    public enum InfoReceiveTypeEnum
    {
        /// <summary>
        /// The aliases share APP 1, SMS 2 and APPSMS 3; 3 equals 1 | 2 numerically, though the enum
        /// has no Flags attribute.
        /// </summary>
        Developer = APP, UnDeveloper = SMS, Developing = APPSMS,
        None = 0,
        APP = 1,
        SMS = 2,
        APPSMS = 3
    }

    public enum InfoReceiveStatusEnum
    {
        Agreed = Received,
        All=0,
        Received=1,
        UnReceived=2
    }

    public enum Gender
    {
        /// <summary>
        /// Female is 0, so a zero-initialised Gender reads as Female rather than None (-1).
        /// </summary>
        Male = 1,
        Female = 0,
        None = -1
    }

    public enum UserSettingKeyType
    {
        /// <summary>
        /// These keys are set to 13 through 15 and follow on from the two declared next, 11 and 12.
        /// </summary>
        MobileMatchingEnable = 13, CanSearchToMe = 14, CanRecommendByFriends = 15,
        IsGetByAddressBook = 11,
        IsRecommendAddressBookFriend = 12,
    }

    public enum PushSource
    {
        Push = 0,
        Get = 1,
    }

    public enum PushUnReadKey
    {
        /// <summary>
        /// Sub-keys share their section's thousands digit, for example Discovery_DynaMenu 3002
        /// under Discovery 3000.
        /// </summary>
        Contact = 2000,
        Contact_NewFriend = 2001,
        Contact_UnionSchool = 2002,
        Contact_UnApproved = 2003,
        Discovery = 3000,
        Discovery_Score = 3001,
        Discovery_DynaMenu = 3002,
        Mine = 4000,
        Mine_Comment = 4001,
        微友通知 = Contact_NewFriend, 微友审请 = Contact_UnApproved, UnionApply = Contact_UnionSchool, WDLY = Mine_Comment,
    }

    public enum WarnType
    {
        /// <summary>
        /// Vibrate is 0, so default(WarnType) means vibrate; the Notice names alias the three base
        /// members.
        /// </summary>
        NoticeBell = Bell, NoticeVibrate = Vibrate, NoticeBellAndVibrate = Both,
        Vibrate = 0,
        Bell = 1,
        Both = 2,
        None = 3,
    }
    #endregion

    /// <summary>
    /// The info, PM and push flows each get three delegate types, for in progress, success and
    /// failure, sharing one argument type per flow.
    /// </summary>
    public delegate void InfoSendingEvent(InfoSendEventArgs e);
    public delegate void InfoSendSucessEvent(InfoSendEventArgs e);
    public delegate void InfoSendFailedEvent(InfoSendEventArgs e);

    public delegate void PMSendingEvent(PMSendEventArgs e);
    public delegate void PMSendSucessEvent(PMSendEventArgs e);
    public delegate void PMSendFailedEvent(PMSendEventArgs e);

    public delegate void PushProcessingEvent(PushProcessEventArgs e);
    public delegate void PushProcessSucessEvent(PushProcessEventArgs e);
    public delegate void PushProcessFailedEvent(PushProcessEventArgs e);
}
