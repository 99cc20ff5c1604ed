/*
 * Keeps one profile record per user ID in a local database, with an in-memory LRU cache in front
 * of it, and merges partial profile updates into it. Reads check the cache first, then query the
 * database, and fall back to a fresh record, so GetUserInfo does not hand back null. SetUserInfo
 * loads the current record through GetUserInfo and copies over only the fields the incoming record
 * supplies. It writes to the database and re-caches the record only if at least one field was
 * copied. The UpdateUserInfo overloads walk lists of other entity types and call SetUserInfo on
 * each non-null item.
 */
using System.Linq;
using System.Collections.Generic;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class UserInfoBL : BLBase
    {
        /// <summary>
        /// Keyed by user ID and created with a size of 100; every access in this class locks on the
        /// cache object itself.
        /// </summary>
        private LRUCache<long, UserInfo> cache;

        public UserInfoBL()
        {
            this.cache = new LRUCache<long, UserInfo>(100);
        }

        private static UserInfoBL mUserInfoBL;

        /// <summary>
        /// Creates the shared instance on the first call and returns that same instance afterwards;
        /// the constructor stays public, so separately built instances would each have their own
        /// cache.
        /// </summary>
        public static UserInfoBL GetInstance()
        {
            if (mUserInfoBL == null)
            {
                mUserInfoBL = new UserInfoBL();
            }

            return mUserInfoBL;
        }

        /// <summary>
        /// Empties the cache under its lock; later reads go back to the database and refill it one
        /// user at a time.
        /// </summary>
        public void PurgeCache()
        {
            lock (this.cache)
            {
                cache.Purge();
            }
        }

        /// <summary>
        /// For an ID found in neither the cache nor the database, say 42, this returns a new record
        /// with UserID 42 and Gender None and caches it, but nothing is written to the database
        /// until SetUserInfo finds a change.
        /// </summary>
        public UserInfo GetUserInfo(long userID)
        {
            UserInfo userInfo = null;

            // The cache lock is released before the database lock is taken, so the two locks are
            // not held at the same time here.
            lock (cache)
            {
                userInfo = cache[userID];

                if (userInfo != null)
                {
                    return userInfo;
                }
            }

            lock (DB.LockObject)
            {
                userInfo = DB.Main.Query<UserInfo>("select * from UserInfo where UserID = ?", userID).FirstOrDefault();

                if (userInfo == null)
                {
                    userInfo = new UserInfo { UserID = userID, Gender = Gender.None };
                }
            }

            if (userInfo != null)
            {
                lock (cache)
                {
                    cache[userID] = userInfo;
                }
            }

            return userInfo;
        }

        /// <summary>
        /// Input with UserID 0 is ignored, so 0 never becomes a stored key through this method.
        /// </summary>
        public void SetUserInfo(UserInfo newUserInfo)
        {
            if (newUserInfo == null || newUserInfo.UserID == 0)
            {
                return;
            }

            var userInfo = this.GetUserInfo(newUserInfo.UserID);

            var change = false;

            // For string fields, null or empty means "not supplied", so this method can set or
            // replace such a value but can never clear it back to empty.
            if (!string.IsNullOrEmpty(newUserInfo.UserCode) && userInfo.UserCode != newUserInfo.UserCode)
            {
                userInfo.UserCode = newUserInfo.UserCode;

                change = true;
            }

            if (!string.IsNullOrEmpty(newUserInfo.UserName) && userInfo.UserName != newUserInfo.UserName)
            {
                userInfo.UserName = newUserInfo.UserName;

                change = true;
            }

            if (!string.IsNullOrEmpty(newUserInfo.RemarkName) && userInfo.RemarkName != newUserInfo.RemarkName)
            {
                userInfo.RemarkName = newUserInfo.RemarkName;

                change = true;
            }

            if (!string.IsNullOrEmpty(newUserInfo.HeadPic) && userInfo.HeadPic != newUserInfo.HeadPic)
            {
                userInfo.HeadPic = newUserInfo.HeadPic;

                change = true;
            }

            if (!string.IsNullOrEmpty(newUserInfo.MobileNo) && userInfo.MobileNo != newUserInfo.MobileNo)
            {
                userInfo.MobileNo = newUserInfo.MobileNo;

                change = true;
            }

            // Enum fields are copied whenever they are not None, with no comparison to the stored
            // value. Supplying the same gender again still counts as a change and causes a save.
            if (newUserInfo.Gender != Gender.None)
            {
                userInfo.Gender = newUserInfo.Gender;

                change = true;
            }

            // RegionID is taken only when positive, so 0 or a negative value leaves the stored
            // region untouched.
            if (newUserInfo.RegionID > 0 && userInfo.RegionID != newUserInfo.RegionID)
            {
                userInfo.RegionID = newUserInfo.RegionID;

                change = true;
            }

            if (!string.IsNullOrEmpty(newUserInfo.RegionName) && userInfo.RegionName != newUserInfo.RegionName)
            {
                userInfo.RegionName = newUserInfo.RegionName;

                change = true;
            }

            if (!string.IsNullOrEmpty(newUserInfo.UserDesc) && userInfo.UserDesc != newUserInfo.UserDesc)
            {
                userInfo.UserDesc = newUserInfo.UserDesc;

                change = true;
            }

            // The two status fields follow the same rule as Gender: any value other than None
            // overwrites the stored one and marks the record changed.
            if (newUserInfo.UserFriendStatus != UserFriendStatus.None)
            {
                userInfo.UserFriendStatus = newUserInfo.UserFriendStatus;

                change = true;
            }

            if (newUserInfo.ContactAppStatus != ContactAppStatus.None)
            {
                userInfo.ContactAppStatus = newUserInfo.ContactAppStatus;

                change = true;
            }

            // These four ID fields are copied whenever they are zero or greater, again without
            // comparing to the stored value. An input that carries 0 in any of them overwrites the
            // stored ID and forces a save.
            if (newUserInfo.UserFriendID >= 0)
            {
                userInfo.UserFriendID = newUserInfo.UserFriendID;

                change = true;
            }

            if (newUserInfo.ContactUserID >= 0)
            {
                userInfo.ContactUserID = newUserInfo.ContactUserID;

                change = true;
            }

            if (newUserInfo.ContactParentID >= 0)
            {
                userInfo.ContactParentID = newUserInfo.ContactParentID;

                change = true;
            }

            if (newUserInfo.MPAccountID >= 0)
            {
                userInfo.MPAccountID = newUserInfo.MPAccountID;

                change = true;
            }

            // The database write comes before the cache update, so the cache is refreshed only
            // after the insert-or-replace has returned.
            if (change)
            {
                lock (DB.LockObject)
                {
                    // InsertOrReplace covers both a record loaded from the database and a fresh
                    // one built by GetUserInfo that has never been stored.
                    DB.Main.InsertOrReplace(userInfo);
                }

                lock (cache)
                {
                    cache[userInfo.UserID] = userInfo;
                }
            }
        }

        /// <summary>
        /// Each overload does nothing for a null or empty list and skips null items. The others
        /// differ only in element type.
        /// </summary>
        public void UpdateUserInfo(List<Contact> lstContact)
        {
            if (lstContact != null && lstContact.Count > 0)
            {
                foreach (var item in lstContact)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<ContactParent> lstContactParent)
        {
            if (lstContactParent != null && lstContactParent.Count > 0)
            {
                foreach (var item in lstContactParent)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<Info> lstInfo)
        {
            if (lstInfo != null && lstInfo.Count > 0)
            {
                foreach (var item in lstInfo)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<InfoComment> lstInfoComment)
        {
            if (lstInfoComment != null && lstInfoComment.Count > 0)
            {
                foreach (var item in lstInfoComment)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<InfoFavor> lstInfoFavor)
        {
            if (lstInfoFavor != null && lstInfoFavor.Count > 0)
            {
                foreach (var item in lstInfoFavor)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<InfoReceiveRole> lstInfoReceiveRole)
        {
            if (lstInfoReceiveRole != null && lstInfoReceiveRole.Count > 0)
            {
                foreach (var item in lstInfoReceiveRole)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<PM> lstPM)
        {
            if (lstPM != null && lstPM.Count > 0)
            {
                foreach (var item in lstPM)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<User> lstUser)
        {
            if (lstUser != null && lstUser.Count > 0)
            {
                foreach (var item in lstUser)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<UserFriend> lstUserFriend)
        {
            if (lstUserFriend != null && lstUserFriend.Count > 0)
            {
                foreach (var item in lstUserFriend)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }

        public void UpdateUserInfo(List<MP> lstMP)
        {
            if (lstMP != null && lstMP.Count > 0)
            {
                foreach (var item in lstMP)
                {
                    if (item != null)
                    {
                        item.SetUserInfo();
                    }
                }
            }
        }
    }
}
