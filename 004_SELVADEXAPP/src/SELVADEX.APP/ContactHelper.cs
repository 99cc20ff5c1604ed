/*
 * Static helpers for merging cached contact matches with newly built ones and saving the merged
 * result. GetContactMatchingList reads the cache and queries the phone book. It then unions the
 * cached list with a new match list, passes the union to SaveMatchedCache, and returns it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Provider;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class ContactHelper
    {

        public static IEnumerable<object> GetContactMatchingList(Context context)
        {
            var localCacheList = GetMatchedCacheList();
            var phoContactList = GetPhoContactList(context);

            var matchedCacheList = GetMatchedCacheList();
            IEnumerable<object> newMatchedList = null;

            var calibrationMatchedCache = CalibrationMatchedCache(localCacheList, newMatchedList);

            SaveMatchedCache(calibrationMatchedCache);
            return calibrationMatchedCache;
        }


        static IEnumerable<object> GetPhoContactList(Context context)
        {
            // Queries the phone-number rows using the app's projection. GetColumnIndexOrThrow
            // throws if that projection lacks the number or display-name column. The loop then
            // reads each row's display name and number.
            var cursor = context.ContentResolver.Query(ContactsContract.CommonDataKinds.Phone.ContentUri, AppUtil.GetPhoneContentProjection(), null, null, null);

            var phoneNumber = cursor.GetColumnIndexOrThrow(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Number);
            var displayName = cursor.GetColumnIndexOrThrow(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.DisplayName);
            while (cursor.MoveToNext())
            {
                var disp = cursor.GetString(displayName);
                var phone = cursor.GetString(phoneNumber);
            }



            return null;
        }

        static IEnumerable<object> GetMatchedCacheList()
        {
            return null;

        }

        static IEnumerable<object> GetExceptList(IEnumerable<object> localCacheList, IEnumerable<object> phoContactList)
        {
            // A null or empty cache returns the phone list itself. Otherwise the result is the
            // cached items not found in the phone list, compared with Equals. In that case a null
            // phone list makes Except throw ArgumentNullException.
            if (localCacheList == null || !localCacheList.Any())
            {
                return phoContactList;
            }
            return localCacheList.Except(phoContactList);
        }


        static IEnumerable<object> CalibrationMatchedCache(IEnumerable<object> oldMatchedList, IEnumerable<object> newMatchedList)
        {
            // Null arguments become empty sequences. Union yields the new items first, then the
            // old items not already present, dropping duplicates by Equals; for example, new {a,b}
            // and old {b,c} give {a,b,c}. The result is lazy and is evaluated again on each
            // enumeration.
            var list = (newMatchedList ?? Enumerable.Empty<object>()).Union(oldMatchedList ?? Enumerable.Empty<object>());

            return list;
        }

        static bool SaveMatchedCache(IEnumerable<object> matchedList)
        {
            return true;
        }
    }
}
