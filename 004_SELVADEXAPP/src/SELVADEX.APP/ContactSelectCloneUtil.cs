/*
 * Keeps a snapshot of ContactBL's shared contact selection so it can be rolled back. Clone copies
 * it, ContactSelectCancel restores it and then drops the copy, and Clear drops the snapshot.
 */
using System;
using System.Collections.Generic;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class ContactSelectCloneUtil
    {
        public static Dictionary<String, IContact> mContactSelectionCloneData { set; get; }

        public static bool Clone()
        {
            // The copy is shallow: keys map to the same IContact objects as the live selection.
            mContactSelectionCloneData = new Dictionary<string, IContact>();
            if (ContactBL.mContactSelectionData.Values.Count > 0)
            {
                foreach (String key in ContactBL.mContactSelectionData.Keys)
                {
                    mContactSelectionCloneData.Add(key, ContactBL.mContactSelectionData[key]);
                }
            }
            return true;
        }

        public static bool ContactSelectCancel()
        {
            // With no snapshot, as after Clear or before any Clone, the live selection is left
            // untouched.
            if (mContactSelectionCloneData != null)
            {
                ContactBL.mContactSelectionData.Clear();
                foreach (String key in mContactSelectionCloneData.Keys)
                {
                    ContactBL.mContactSelectionData.Add(key, mContactSelectionCloneData[key]);
                }
            }
            Clear();
            return true;
        }

        public static bool Clear()
        {
            if (mContactSelectionCloneData != null)
            {
                mContactSelectionCloneData.Clear();
                // Setting it to null makes a later ContactSelectCancel do nothing until Clone runs
                // again.
                mContactSelectionCloneData = null;
            }
            return true;
        }
    }
}
