/*
 * Reads and updates locally stored ads and fetches single ads from the server. GetADLocal filters
 * the AdContent table by type, time window and remaining display count, then parses each row's
 * Content JSON into ADContent. GetADAsync stores a fetched ad with InsertOrReplace and raises
 * ADChanged. HasShow increments the display counter that GetADLocal's filter checks. Every DB.Main
 * call in this class runs inside a lock on DB.LockObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
    /// <summary>
    /// 广告：本地缓存与服务器获取
    /// </summary>
    public class ADBL : BLBase
    {
        private static ADBL mADBL;

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object afterwards.
        /// </summary>
        public static ADBL GetInstance()
        {
            if (mADBL == null)
            {
                mADBL = new ADBL();
            }
            return mADBL;
        }

        public event EventHandler<ADChangedEventArgs> ADChanged;

        /// <summary>
        /// 本地的、在有效期内且未展示够次数的广告（图文内容由保存的Content解析）
        /// </summary>
        public List<AdContent> GetADLocal(AdType adType)
        {
            DateTime now = DateTime.Now;
            List<AdContent> ads;
            lock (DB.LockObject)
            {
                // SQL selects only by type and sorts by SortNo; the time window and count limit
                // are applied in memory. A ShowCount of zero or less means no limit: ShowCount 3
                // with ShowedCount 3 is dropped, while ShowCount 0 is kept for as long as its time
                // window lasts.
                ads = DB.Main.Query<AdContent>("select * from AdContent where AdType = ? order by SortNo", adType)
                    .Where(n => n.StartTime <= now && n.EndTime >= now && (n.ShowCount <= 0 || n.ShowedCount < n.ShowCount)).ToList();
            }
            // Parsing happens outside the lock because it touches only the rows already loaded.
            ads.ForEach(n => n.ADContent = JsonHelper.ParseFromJson<ADPageContent>(n.Content));
            return ads;
        }

        /// <summary>
        /// 从服务器获取广告并存到本地
        /// </summary>
        public async Task<APITResult<AdContent>> GetADAsync(long adID)
        {
            string json = await new HttpProc().GetAsync(string.Format("/PB/GetAD?adID={0}", adID), AppData.Main.UserToken.Token);
            var result = JsonHelper.ParseFromJson<APITResult<AdContent>>(json);
            // A denied token is reported to UserBL, but the result is still returned to the
            // caller.
            if (result.Ret == APIReturn.AccessTokenDenied)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (result.Ret == APIReturn.Success && result.Data != null)
            {
                lock (DB.LockObject)
                {
                    // Replaces any stored row with the same key, so fetching the same ad again
                    // overwrites all of its stored columns with the server's values.
                    DB.Main.InsertOrReplace(result.Data);
                }
                // Listeners are told only when the call succeeded and returned data.
                if (ADChanged != null)
                {
                    ADChanged(this, new ADChangedEventArgs(adID, DBState.Update));
                }
            }
            return result;
        }

        /// <summary>
        /// 记下广告展示了一次
        /// </summary>
        public void HasShow(AdContent ad)
        {
            // The caller's object is incremented before the row is written, so both stay in step.
            // Once ShowedCount reaches a positive ShowCount, the next GetADLocal call leaves the
            // ad out.
            ad.ShowedCount++;
            lock (DB.LockObject)
            {
                DB.Main.Update(ad);
            }
        }
    }
}
