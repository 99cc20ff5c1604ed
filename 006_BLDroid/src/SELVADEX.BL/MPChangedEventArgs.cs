/*
 * Bundles an account ID, an MP and a DBState into EventArgs, set by the constructor but still
 * writable afterwards.
 */
using System;

namespace SELVADEX.BL
{
	public class MPChangedEventArgs: EventArgs
	{
		public long MPAccountID { get; set;}
		public MP MP { get; set; }
		public DBState DBState { get; set; }

		public MPChangedEventArgs (long mpAccountID, MP mp, DBState state)
		{
			this.MPAccountID = mpAccountID;
			this.MP = mp;
			this.DBState = state;
		}

	}
}
