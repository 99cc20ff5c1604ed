/*
 * Holds the request codes passed when starting activities for a result; most are built by adding
 * to an earlier code, so each value follows from a short chain.
 */
namespace SELVADEX.APP
{
    public class ActivityRequestCode
    {

        /// <summary>
        /// 0x2B00 is 11008, so SelectContactCode is 11009.
        /// </summary>
        public const int RequestUserCode = 0x2B00;

        /// <summary>
        /// 通讯录人员选择
        /// </summary>
        public const int SelectContactCode = 0x2B01;

        public const int ContactSelectChangeCode = 11100;

        /// <summary>
        /// The chain runs from 11100: teach task is 11101, reply 11102, prompt 11103, and so on up
        /// to search school at 11110.
        /// </summary>
        public const int RequestTeachTaskCode = ContactSelectChangeCode+1;


        //PrivateMsgSendPanel 写回复私信广播接收器的码
        public const int RequestPMRplyCode = RequestTeachTaskCode + 1;

        // Create Union 的时候选择成员
        public const int RequestCreateUnion = RequestDefineAPI + 1;

        public const int RequestModifyPromptCode = RequestPMRplyCode + 1;
        public const int RequestModifyDescCode = RequestModifyPromptCode + 1;

        public const int RequestRegionCode = RequestModifyDescCode + 1;
        public const int RequestPhoneCode = RequestRegionCode + 1;

        public const int RequestNameCode = RequestPhoneCode + 1;
        public const int RequestModifyPushTimeCode = RequestNameCode + 1;

        public const int RequestStringCode = RequestModifyPushTimeCode + 1;
        /// <summary>
        /// 搜索校园
        /// </summary>
        public const int RequestSearchSchoolCode = RequestStringCode + 1;
        /// <summary>
        /// 选择企业
        /// </summary>
        public const int RequestSelectRaiseCpyCode = RequestSearchSchoolCode + 10000;
        /// <summary>
        /// Has the same value as RequestSearchSchoolCode, 11110, so a result handler cannot tell
        /// the two requests apart by code.
        /// </summary>
        public const int RequestAddParentCode = RequestSearchSchoolCode;
        /// <summary>
        /// RequestJoinGroupCode is 11310 and RequestSelectRaiseCpyCode is 21110, both well away
        /// from the consecutive run.
        /// </summary>
        public const int RequestJoinGroupCode = RequestSearchSchoolCode + 200;
        public const int RequestSetRemark = RequestSearchSchoolCode + 1;
        /// <summary>
        /// EditDraft is 11112 and DefineAPI 11113. RequestCreateUnion, declared earlier, refers
        /// forward to DefineAPI to get 11114, which C# allows for constants as long as there is no
        /// cycle.
        /// </summary>
        public const int RequestEditDraft = RequestSetRemark + 1;

        /// <summary>
        /// 定义接口链接
        /// </summary>
        public const int RequestDefineAPI = RequestEditDraft + 1;
    }

}
