/*
 * Holds the string keys used to put and read extras passed between activities; each constant's
 * value equals its own name, so the sender and receiver only need to agree on the constant.
 */
namespace SELVADEX.APP
{
    public class ActivityDataKey
    {
        /// <summary>
        /// These are const, so their values are copied into each call site at compile time, and a
        /// changed value only takes effect in code rebuilt against it.
        /// </summary>
        public const string BooleanKey = "BooleanKey";
        /// <summary>
        /// Keys ending in 2 let one screen carry two values of the same kind, such as two strings,
        /// hints, labels or JSON payloads, without them colliding.
        /// </summary>
        public const string BooleanKey2 = "BooleanKey2";
        public const string HomeUrlKey = "HomeUrlKey";
        public const string JsonDataStrKey = "JsonDataStrKey";
        public const string JsonDataStrKey2 = "JsonDataStrKey2";
        public const string CanEmptyKey1 = "CanEmptyKey1";
        public const string CanEmptyKey2 = "CanEmptyKey2";
        public const string StringExtraKey = "StringExtraKey";
        public const string StringExtraKey2 = "StringExtraKey2";
        public const string InputHintKey = "InputHintKey";
        public const string InputHintKey2 = "InputHintKey2";
        public const string StringLabelKey = "StringLabelKey";
        public const string StringLabelKey2 = "StringLabelKey2";
        public const string StringExtraReturnKey = "StringExtraReturnKey";
        public const string StringExtraReturnKey2 = "StringExtraReturnKey2";
        public const string ButtonTextKey = "ButtonTextKey";
        public const string PhoneNoKey = "PhoneNoKey";
        public const string IsSameKey = "IsSameKey";
        public const string MaxCountKey = "MaxCountKey";
        public const string RegionIDKey = "RegionIDKey";
        public const string RegionNameKey = "RegionNameKey";
        public const string IDCardKey = "IDCardKey";
        public const string SchoolClassIDKey = "SchoolClassIDKey";
        public const string AssociateTypeKey = "AssociateTypeKey";
        public const string PramaryKey = "PramaryKey";
        public const string TitleKey = "TitleKey";
        /// <summary>
        /// PMMsg and PMSceneID do not follow the Key suffix pattern, but their values still match
        /// their names.
        /// </summary>
        public const string PMMsg = "PMMsg";
        public const string PMSceneID = "PMSceneID";
        public const string BackDataKey = "BackDataKey";
        public const string BackStringKey = "BackStringKey";
        public const string InfoDataKey = "InfoDataKey";
        public const string TeachTaskNameKey = "TeachTaskNameKey";
        public const string CompanyIDKey = "CompanyIDKey";
        public const string SDTypeKey = "SDTypeKey";
        public const string RoleIdKey = "RoleIdKey";
        public const string RoleNameKey = "RoleNameKey";
        public const string RoleTypeIdKey = "RoleTypeIdKey";
        public const string RoleTitleKey = "RoleTitleKey";
        public const string UserIdKey = "UserIdKey";
        public const string UserNameKey = "UserNameKey";
        public const string PasswordKey = "PasswordKey";
        public const string PMSDIDKey = "PMSDIDKey";
        public const string ContactChoiceKey = "ContactChoiceKey";
        public const string HeaderNav = "HeaderNav";
        public const string BottomNav = "BottomNav";
        public const string InfoIDKey = "InfoIDKey";
        public const string ReplyToIdKey = "ReplyToIdKey";
        public const string ContactIDKey = "ContactIDKey";
        public const string TimeFromKey = "TimeFromKey";
        public const string TimeToKey = "TimeToKey";
        public const string IsAllDayKey = "IsAllDayKey";
        public const string TypeKey = "TypeKey";
        public const string InputTypeKey1 = "InputTypeKey1";
        public const string InputTypeKey2 = "InputTypeKey2";
        public const string LoginType = "LoginType";
        public const string LoginTypeStr = "LoginTypeStr";
        public const string IsAppNeedRestartKey = "IsAppNeedRestartKey";
    }
}
