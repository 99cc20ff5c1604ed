/*
 * Event arguments that pair a changed SessionDirectory with the DBState of that change, both
 * exposed as public fields.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 会话目录状态变更所含数据
    /// </summary>
    public class SessionDirectoryArgs:EventArgs
    {
        public SessionDirectory mSessionDirectory;
        public DBState mState;
        public SessionDirectoryArgs(SessionDirectory sd, DBState state)
        {
            mSessionDirectory = sd;
            mState = state;
        }
    }
}
