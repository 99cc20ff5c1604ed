/*
 * One receiver target of an article: a company, a contact group type with its ID, a role type and
 * a display name.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class InfoReceive
    {
        public long CompanyID { get; set; }
        public ContactGroupType ReceiveTypeID { get; set; }
        public long ReceiveID { get; set; }
        public short RoleTypeID { get; set; }
        public string ReceiveName { get; set; }
    }
}
