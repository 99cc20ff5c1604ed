/*
 * Plain data holder for a contact card: one public string field per card property and no logic, so
 * every field is null until a caller assigns it.
 */
using Android.Content;
using Android.Util;
using Android.Graphics;
using BasedComs.Droid.Commons;
using SELVADEX.APP;

namespace SELVADEX.APP.AL
{
    public class NameCard
    {
        public string ADR_HOME;
        public string ADR_WORK;
        public string BDAY;
        public string EMAIL;
        public string FN;
        public string Grouping;
        public string ICQ;
        public string ORGNAME;
        public string PC_HOME;
        public string PC_WORK;
        public string TEL_CELL;
        public string TEL_HOME_VOICE;
        public string TEL_WORK_FAX;
        public string TEL_WORK_VOICE;
        public string UID;
        public string URL;
        public string ZS;
    }
}
