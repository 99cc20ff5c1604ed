/*
 * Groups an MP with its PM session, session directory, API menu list and auto-reply PM in one
 * object.
 */
using System.Collections.Generic;

namespace SELVADEX.BL
{
    public class FollowMP
    {   
        public MP mp { get; set; }    
        public PMSession pmSession { get; set; }   
        public SessionDirectory sessionDirectory { get; set; }
        public List<MPApiMenu> apiMenu { get; set; }
        public PM autoReply { get; set; }
    }
}
