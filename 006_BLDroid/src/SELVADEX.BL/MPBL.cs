/*
 * Keeps the local store of official accounts (MP rows, their API menus, session records and
 * session directories) in step with the server and notifies listeners through OnMPChanged. The
 * server methods share one pattern: post or get a URL, parse the JSON into an APITResult, report
 * NotLogin to UserBL, and on Success write the data locally. FollowMPAsync,
 * FollowSingleCompanyMPsAsync and FollowSysMPsAsync all end in SaveMPAfterFollowLocal, which
 * replaces the MP row and its menu, session, directory and auto-reply. Every database access takes
 * DB.LockObject. PM ids come from two ranges: GetMaxLocalPMID for locally created welcome messages
 * and GetMaxPMID for server-sent messages saved here.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;

using JG.AppCore;


namespace SELVADEX.BL
{
	/// <summary>
	/// 微聊公众号业务逻辑类
	/// </summary>
	public class MPBL : BLBase
	{
		/// <summary>
		/// 微聊公众号业务逻辑类实例
		/// </summary>
		private static MPBL mMPBL;

		/// <summary>
		/// 构造方法
		/// </summary>
		public MPBL() { }

		/// <summary>
		/// 获取微聊公众号业务逻辑类实例
		/// </summary>
		/// <returns></returns>
		public static MPBL GetInstance()
		{
			// Lazily creates one shared instance on first call, and every later call returns that
			// same object.
			if (mMPBL == null)
			{
				mMPBL = new MPBL();
			}

			return mMPBL;
		}

		/// <summary>
		/// 公众号列表变更通知
		/// </summary>
		public event EventHandler<MPChangedEventArgs> OnMPChanged;

		/// <summary>
		/// 触发公众号列表变更通知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void SetOnMPChanged(object sender = null, MPChangedEventArgs args = null)
		{
			// Raises OnMPChanged for the caller only when args is given, so a call with default
			// arguments does nothing.
			if (args == null)
			{
				return;
			}

			if (OnMPChanged != null)
			{
				OnMPChanged(sender, args);
			}
		}
		


		#region "API 方法"

		/// <summary>
		/// 关注公众号
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <returns></returns>
		public async Task<APITResult<FollowMP>> FollowMPAsync(long mpAccountID)
		{
			// The POST endpoints put the id in the query string and pass the user token as
			// PostAsync's third argument, with an empty body.
			string url = string.Format("/MP/FollowMP?mpAccountID={0}", mpAccountID);

			string res = await new HttpProc().PostAsync(url, string.Empty, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APITResult<FollowMP>>(res);

			// NotLogin is handed to UserBL for session handling, and the parsed result is still
			// returned to the caller.
			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			// On success the MP is first pushed to UserInfoBL, and then its session directory is
			// brought in line before everything is saved.
			if (result.Ret == (int?)RetCode.Success)
			{
				if (result.Data != null && result.Data.mp != null)
				{
					UserInfoBL.GetInstance().UpdateUserInfo(new List<MP>() { result.Data.mp });
					if (result.Data.sessionDirectory != null)
					{
						// When the directory's fold flag or type differs from the MP's, the MP
						// values are copied in and the ext config is re-encoded; the decode after
						// it runs either way, so the directory's decoded fields always reflect its
						// current ext config.
						if (result.Data.sessionDirectory.IsFoldSD != result.Data.mp.IsFoldSD || result.Data.sessionDirectory.MpType != result.Data.mp.MPType)
						{
							result.Data.sessionDirectory.IsFoldSD = result.Data.mp.IsFoldSD;
							result.Data.sessionDirectory.MpType = result.Data.mp.MPType;
							PBBL.GetInstance().EncodeSessionDirectoryExtConfig(result.Data.sessionDirectory);
						}
						PBBL.GetInstance().DecodeSessionDirectoryExtConfig(result.Data.sessionDirectory);
					}
				}
				// Runs even when Data is null; SaveMPAfterFollowLocal then treats the account as
				// removed, deletes its row and reports DBState.Delete.
				SaveMPAfterFollowLocal(mpAccountID, result.Data);
			}
			return result;
		}

		/// <summary>
		/// 创建单个管理中的微聊公众号
		/// </summary>
		/// <param name="companyID"></param>
		/// <returns></returns>
		public async Task<APITResult<List<FollowMP>>> FollowSingleCompanyMPsAsync(long companyID)
		{
			// The same request-and-parse pattern as FollowMPAsync, but the server returns one
			// FollowMP entry for each account of the company.
			string url = string.Format("/MP/FollowSingleCompanyMPs?companyID={0}", companyID);

			string res = await new HttpProc().PostAsync(url, string.Empty, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APITResult<List<FollowMP>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				if (result.Data != null)
				{
					foreach (FollowMP followMP in result.Data)
					{
						if (followMP.sessionDirectory != null)
						{
							// The same directory alignment as in FollowMPAsync, applied to each
							// returned entry.
							if (followMP.sessionDirectory.IsFoldSD != followMP.mp.IsFoldSD || followMP.sessionDirectory.MpType != followMP.mp.MPType)
							{
								followMP.sessionDirectory.IsFoldSD = followMP.mp.IsFoldSD;
								followMP.sessionDirectory.MpType = followMP.mp.MPType;
								PBBL.GetInstance().EncodeSessionDirectoryExtConfig(followMP.sessionDirectory);
							}
							PBBL.GetInstance().DecodeSessionDirectoryExtConfig(followMP.sessionDirectory);
						}
					}
				}
				// Saves every entry and raises a single OnMPChanged update for the whole list,
				// rather than one event per account.
				SaveMPListAfterFollowLocal(result.Data);
			}

			return result;
		}

		/// <summary>
		/// 取消关注公众号
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <returns></returns>
		public async Task<APIResult> CancelFollowMPAsync(long mpAccountID)
		{
			string url = string.Format("/MP/CancelFollowMP?mpAccountID={0}", mpAccountID);

			string res = await new HttpProc().PostAsync(url, string.Empty, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APIResult>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				// The local row, its session directory and the change event are removed only after
				// the server confirms the unfollow.
				CancelFollowMPLocal(mpAccountID);
			}

			return result;
		}

		/// <summary>
		/// 获取系统公众号
		/// </summary>
		/// <returns></returns>
		public async Task<APITResult<List<FollowMP>>> FollowSysMPsAsync()
		{
			// The result is prebuilt as Success with an empty list, so the two server calls below
			// only add to it; if both calls fail it is switched to an error.
			APITResult<List<FollowMP>> result;
			result = new APITResult<List<FollowMP>>();
			result.Ret = (int?)RetCode.Success;
			result.ErrCode = 0;
			result.Data = new List<FollowMP>();

			// Set by either call, so the merge counts as successful when at least one of the two
			// endpoints returns Success.
			bool isSuccess = false;

			string url = "/MP/FollowSysMPs";

			string res = await new HttpProc().PostAsync(url, string.Empty, AppData.Main.UserToken.Token);

			var sys_result = JsonHelper.ParseFromJson<APITResult<List<FollowMP>>>(res);

			if (sys_result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			// A NotLogin reply leaves isSuccess false, and the second request is still sent after
			// it.
			if (sys_result.Ret == (int?)RetCode.Success)
			{
				isSuccess = true;
				if (sys_result.Data != null && sys_result.Data.Count > 0)
				{
					result.Data = sys_result.Data;
				}
			}

			// The second request reuses url and res; its entries are appended after the first
			// call's entries.
			url = "/MP/FollowCompanyMPs";

			res = await new HttpProc().PostAsync(url, string.Empty, AppData.Main.UserToken.Token);

			var compay_result = JsonHelper.ParseFromJson<APITResult<List<FollowMP>>>(res);

			if (compay_result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (compay_result.Ret == (int?)RetCode.Success)
			{
				isSuccess = true;
				if (compay_result.Data != null && compay_result.Data.Count > 0)
				{
					// Example: the first call returns A and B and the second returns C, so Data
					// becomes A, B, C in that order.
					result.Data = result.Data.Concat(compay_result.Data).ToList();
				}
			}

			// When neither call succeeded the result carries the NotLogin code and a message, and
			// no local data is touched.
			if (!isSuccess)
			{
				result.Ret = (int?)RetCode.NotLogin;
				result.Msg = "获取系统订阅号失败";
			}
			else
			{
				if (result.Data != null)
				{
					foreach (FollowMP followMP in result.Data)
					{
						if (followMP.sessionDirectory != null)
						{
							// The same directory alignment as in FollowMPAsync, applied to every
							// merged entry.
							if (followMP.sessionDirectory.IsFoldSD != followMP.mp.IsFoldSD || followMP.sessionDirectory.MpType != followMP.mp.MPType)
							{
								followMP.sessionDirectory.IsFoldSD = followMP.mp.IsFoldSD;
								followMP.sessionDirectory.MpType = followMP.mp.MPType;
								PBBL.GetInstance().EncodeSessionDirectoryExtConfig(followMP.sessionDirectory);
							}
							PBBL.GetInstance().DecodeSessionDirectoryExtConfig(followMP.sessionDirectory);
						}
					}
				}

				// 系统公众号发生了改变，清除一下老数据
				// 获取已关注的系统公众号
				var lstSDLocal = PBBL.GetInstance().GetSessionDirectoryListLocal();
				// Scans the local PM session directories, and for each whose MP is of type Sys but
				// is absent from the new list, deletes its session and its directory.
				foreach (var sdLocal in lstSDLocal)
				{
					if (sdLocal.SDType == SDType.PM)
					{
						var mpLocal = MPBL.GetInstance().GetMPByPMSIDLocal(sdLocal.RelateID);
						if (mpLocal != null && mpLocal.MPType == MPType.Sys)
						{
							// A directory is kept when any returned entry has the same SDID.
							if (result.Data != null && result.Data.FindIndex(n => n.sessionDirectory != null && n.sessionDirectory.SDID == sdLocal.SDID) >= 0)
							{
								continue;
							}

							PMBL.GetInstance().DeletePMSessionLocal(sdLocal.RelateID);
							PBBL.GetInstance().DeleteSessionDirectoryLocal(0, SDType.PM, sdLocal.RelateID);
						}
					}
				}

				// Runs after the cleanup, so the newly returned accounts are saved over the data
				// that remains.
				SaveMPListAfterFollowLocal(result.Data);

				// 创建欢迎消息
				// 然后创建欢迎消息
				// 需要延迟创建一下，不然会看到头像显示NoPhoto

				ThreadStart thread_start = null;
				// The welcome messages are created on a separate thread and are not awaited, so
				// this method returns without waiting for them.
				thread_start = new ThreadStart(() =>
					{
						System.Threading.Thread.Sleep(10000);
						try
						{
							// The login check runs after the wait, so no messages are written if
							// the user logged out during it; any exception on this thread is
							// swallowed.
							if (ScheduleTaskBL.CheckIsLogin())
							{
								CreateMPMessage(result.Data);
							}
						}
						catch
						{
							//skip
						}
					});
				new System.Threading.Thread(thread_start).Start();

			}

			return result;
		}

		/// <summary>
		/// 获取公众号历史消息
		/// </summary>
		/// <param name="pmsID"></param>
		/// <param name="maxID"></param>
		/// <param name="unReadChange"></param>
		/// <returns></returns>
		public async Task<APITResult<List<PM>>> GetMPHistoryAsync(long pmsID, long maxID, bool unReadChange = true)
		{
			// GET endpoints put the token in the query string as AccessToken, and pass an empty
			// second argument to GetAsync.
			string url = string.Format("/MP/GetMPHistory?AccessToken={0}&pmsID={1}&maxID={2}", AppData.Main.UserToken.Token, pmsID, maxID);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<PM>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				if (result.Data != null && result.Data.Count > 0)
				{
					foreach (var pm in result.Data)
					{
						// Messages the server sent without a session id are given the requested
						// pmsID so they are stored under this session.
						if (pm.PMSID == 0)
						{
							pm.PMSID = pmsID;
						}
					}

					// 返回数据之后，统一更新一下聊天内容
					ContentBL.ParsePMContentList(result.Data);

					UserInfoBL.GetInstance().UpdateUserInfo(result.Data);

					// Loads the session locally before the messages are saved; when the session
					// directory is missing locally it is fetched from the server.
					await PMBL.GetInstance().GetPMSessionByPMSIDLocalAsync(pmsID, PMSType.MPAccount);

					var sd = PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, pmsID);
					if (sd == null)
					{
						await PBBL.GetInstance().GetSessionDirectoryAsync(0, SDType.PM, pmsID);
					}

					// The update count is taken before SavePMListToDBLocal writes the list.
					int count = PMBL.GetInstance().CheckPMUpdateCount(result.Data);

					PMBL.GetInstance().SavePMListToDBLocal(pmsID, result.Data, false);

					if (unReadChange)
					{
						// Int16.Parse throws OverflowException when the count is above 32767.
						UnReadCountBL.GetInstance().AddSDUnReadCount(0, pmsID, Int16.Parse(count.ToString()));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// 创建公众号欢迎消息
		/// </summary>
		/// <returns></returns>
		async void CreateMPMessage(List<FollowMP> lstFollowMP)
		{
			// Called from the delayed thread in FollowSysMPsAsync; it is async void, so callers
			// cannot await it or catch its exceptions.
			if (lstFollowMP == null || lstFollowMP.Count == 0)
			{
				return;
			}

			foreach (var followMP in lstFollowMP)
			{
				if (followMP.mp == null || string.IsNullOrEmpty(followMP.mp.WelcomeMessage))
				{
					continue;
				}

				try
				{
					List<PM> lstPM;
					// Any stored PM for the MP's session means the conversation already has
					// content, so no welcome message is added.
					lock (DB.LockObject)
					{
						lstPM = DB.Main.Query<PM>("select * from PM where PMSID = ?", followMP.mp.PMSID).ToList();
					}
					if (lstPM != null && lstPM.Count > 0)
					{
						continue;
					}

					// A second check through PMBL; the welcome message is created only when this
					// also returns no messages.
					var lstPM_New = await PMBL.GetInstance().GetPMListLocalAsync(followMP.mp.PMSID, null, PMSType.MPAccount, false);
					if (lstPM_New == null || lstPM_New.Count <= 0)
					{
						var content = new TextContent();
						content.Desc = followMP.mp.WelcomeMessage;

						
						var pm = PMBL.GetInstance().CreateNewPM(followMP.mp.PMSID, ContentType.Text, content);
						pm.SendUserID = followMP.mp.MPAccountID;
						// Welcome messages take their PMID from the local range, the highest id
						// below 100000000 plus one.
						pm.PMID = this.GetMaxLocalPMID();

						PMBL.GetInstance().SavePMToDBLocal(pm, true, true);	
					}
				}
				catch (Exception e)
				{
					// Errors are reported per account, so one failing account does not stop
					// welcome messages for the rest.
					JG.AppCore.Util.ReportMsg(e.Message);
				}
			}
		}

        /// <summary>
        /// 获取本微聊公众号最大的PMID
        /// </summary>
        /// <returns></returns>
        public long GetMaxLocalPMID()
        {
            PM pm = null;

            lock (DB.LockObject)
            {
                // Only ids below 100000000 are considered. Example: local ids 5 and 42 plus
                // server-range ids above it give 43.
                pm = DB.Main.Query<PM>("select * from PM where PMID < ? order by PMID desc limit 0,1", 100000000L).FirstOrDefault();
            }
            
            if (pm == null)
            {
                // An empty range starts at 1.
                return 1;
            }

            return pm.PMID  + 1;
        }

        /// <summary>
        /// 获取本微聊公众号最大的PMID
        /// </summary>
        /// <returns></returns>
        public long GetMaxPMID()
        {
            PM pm = null;

            lock (DB.LockObject)
            {
                pm = DB.Main.Query<PM>("select * from PM order by PMID desc limit 0,1").FirstOrDefault();
            }
            
            long result = 0;
            if (pm == null)
            {
                result = 1;
            }
			else
			{
				result = pm.PMID + 1;
			}

			// Keeps these ids above the local range. Example: a highest PMID of 42 gives 43, which
			// is raised to 100000001; a highest PMID of 100000005 gives 100000006.
			if (result <= 100000000)
			{
				result = 100000001;
			}

			return result;
        }
		
		/// <summary>
		/// 获取用户自己管理的公众号
		/// </summary>
		/// <returns></returns>
		public async Task<APITResult<List<MP>>> GetUserMPsAsync()
		{
			string url = string.Format("/MP/GetUserMPs?AccessToken={0}", AppData.Main.UserToken.Token);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<MP>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				UserInfoBL.GetInstance().UpdateUserInfo(result.Data);
				// Only after UserInfoBL is updated is the list saved, which also deletes local
				// accounts that are missing from it.
				SaveMPListLocal(result.Data);
			}

			return result;
		}

		/// <summary>
		/// 根据关键词搜索公众号账户
		/// </summary>
		/// <param name="keyword"></param>
		/// <returns></returns>
		public async Task<APITResult<List<MP>>> GetMPAccountByKeyWordAsync(string keyword)
		{
			// Throws before any request is sent when the keyword is null or empty.
			if (string.IsNullOrEmpty(keyword))
			{
				throw new OperationException("搜索关键字不能为空");
			}

			string url = string.Format("/MP/GetMPAccountByKeyWord?AccessToken={0}&keyword={1}", AppData.Main.UserToken.Token, keyword);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<MP>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				UserInfoBL.GetInstance().UpdateUserInfo(result.Data);
			}

			return result;
		}

		/// <summary>
		/// 根据公众号编号获取公众号账户
		/// </summary>
		/// <param name="mpFlag"></param>
		/// <returns></returns>
		public async Task<APITResult<MP>> GetMPAccountAsync(string mpFlag)
		{
			if (string.IsNullOrEmpty(mpFlag))
			{
				throw new OperationException("关键字不能为空");
			}

			string url = string.Format("/MP/GetMPAccount?AccessToken={0}&mpFlag={1}", AppData.Main.UserToken.Token, mpFlag);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<MP>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				// Wraps the single MP in a list for UserInfoBL and does not save it to the MP
				// table.
				UserInfoBL.GetInstance().UpdateUserInfo(new List<MP> { result.Data });
			}

			return result;
		}

	#endregion

		#region "本地方法"

		/// <summary>
		/// 微聊端新关注公众号列映射数据到本地；
		/// </summary>
		/// <param name="lstFollowMP"></param>
		public void SaveMPListAfterFollowLocal(List<FollowMP> lstFollowMP)
		{
			// A null or empty list returns at once and raises no OnMPChanged event.
			if (lstFollowMP == null || lstFollowMP.Count == 0)
			{
				return;
			}

			foreach (var followMP in lstFollowMP)
			{
				// Each account is saved with saveEvent false, so the single update event below
				// replaces the per-account events.
				UserInfoBL.GetInstance().UpdateUserInfo(new List<MP>() { followMP.mp });
				SaveMPAfterFollowLocal(followMP.mp.MPAccountID, followMP, false);
			}

			if (OnMPChanged != null)
			{
				OnMPChanged(this, new MPChangedEventArgs(0, null, DBState.Update));
			}
		}

		/// <summary>
		/// 微聊端新关注公众号之后映射数据到本地；
		/// 1.映射公众号数据；
		/// 2.映射公众号菜单数据；
		/// 3.映射会话数据；
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <param name="followMP"></param>
		/// <param name="saveEvent"></param>
		public void SaveMPAfterFollowLocal(long mpAccountID, FollowMP followMP, bool saveEvent = true)
		{
			// The state ends as Insert when no row existed before, Update when one did, and Delete
			// when no MP was supplied.
			DBState chanage_State = DBState.Update;

			MP mp_old = null;
			lock (DB.LockObject)
			{
				// 删除原公众号
				mp_old = DB.Main.Query<MP>("select * from MP where MPAccountID = ?", mpAccountID).FirstOrDefault();
				if (mp_old == null)
				{
					chanage_State = DBState.Insert;
				}
				// The old row is deleted and the new one inserted under the same lock, so readers
				// never see two rows for one account.
				DB.Main.Execute("delete from MP where MPAccountID = ?", mpAccountID);

				if (followMP != null && followMP.mp != null)
				{
					// 保存新公众号
					DB.Main.Insert(followMP.mp);
				}
				else
				{
					chanage_State = DBState.Delete;
				}
			}

			if (followMP != null && followMP.mp != null)
			{
				// 保存新公众号菜单
				SaveMPApiMenuListLocal(followMP.mp.MPAccountID, followMP.apiMenu);

				// 保存新公众号会话
				PMBL.GetInstance().SavePMSessionLocal(followMP.pmSession);

				// 保存新公众会话导航会话
				PBBL.GetInstance().SaveSessionDirectoryLocal(followMP.sessionDirectory);

				// The auto-reply is stored only when it names a session; it gets a new Guid, a
				// Success send state and a PMID from the server range before its content is parsed
				// and saved.
				if (followMP.autoReply != null && followMP.autoReply.PMSID > 0)
				{
					followMP.autoReply.Guid = System.Guid.NewGuid().ToString();
					followMP.autoReply.SendState = SendState.Success;

					followMP.autoReply.PMID = GetMaxPMID();

					ContentBL.ParsePMContent(followMP.autoReply); 

					UserInfoBL.GetInstance().UpdateUserInfo(new List<PM>() { followMP.autoReply });
					PMBL.GetInstance().SavePMToDBLocal(followMP.autoReply, true, true);
				}
			}
			else
			{
				// Without a new MP, the old MP's session directory is deleted as well, so a
				// directory left by a removed account is cleared.
				if (mp_old != null)
				{
					// 删除导航会话
					PBBL.GetInstance().DeleteSessionDirectoryLocal(0, SDType.PM, mp_old.PMSID);
				}
			}

			// SaveMPListAfterFollowLocal passes false here and raises one list-wide event itself.
			if (saveEvent && OnMPChanged != null)
			{
				OnMPChanged(this, new MPChangedEventArgs(mpAccountID, followMP != null ? followMP.mp : null, chanage_State));
			}
		}

		/// <summary>
		/// 微聊端取消关注公众号之后映射数据到本地；
		/// 1.删除公众号数据；
		/// 2.清除之前的会话记录；
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <param name="deleteEvent"></param>
		void CancelFollowMPLocal(long mpAccountID, bool deleteEvent = true)
		{
			MP mp_local = null;
			lock (DB.LockObject)
			{
				// The row is read and deleted under the lock; if the account is not stored locally
				// nothing is deleted.
				mp_local = DB.Main.Query<MP>("select * from MP where MPAccountID = ?", mpAccountID).FirstOrDefault();
				if (mp_local != null)
				{
					DB.Main.Delete(mp_local);
				}
			}

			// The session directory is found by the MP's PMSID, so it can only be removed while
			// the deleted row is still in hand.
			if (mp_local != null)
			{
				PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, mp_local.PMSID);
				PBBL.GetInstance().DeleteSessionDirectoryLocal(0, SDType.PM, mp_local.PMSID, deleteEvent);
			}

			// Raised even when no local row existed; deleteEvent is passed only to the directory
			// deletion and does not affect this event.
			if (OnMPChanged != null)
			{
				OnMPChanged(this, new MPChangedEventArgs(mpAccountID, null, DBState.Delete));
			}
		}

		/// <summary>
		/// Returns every stored account ordered by PyCode, and returns an empty list when none is
		/// stored.
		/// </summary>
		public List<MP> GetMPListLocal()
		{
			List<MP> result;
			lock (DB.LockObject)
			{
				result = DB.Main.Query<MP>("select * from MP order by PyCode").ToList();
			}
			return result;
		}

		/// <summary>
		/// Returns null when the account is not stored; GetMPLocalByNo and GetMPByPMSIDLocal below
		/// work the same way for MPNo and PMSID.
		/// </summary>
		public MP GetMPLocal(long mpAccountID)
		{
			MP mp;
			lock (DB.LockObject)
			{
				mp = DB.Main.Query<MP>("select * from MP where MPAccountID = ?", mpAccountID).FirstOrDefault();
			}
			return mp;
		}

		public MP GetMPLocalByNo(string mpNO)
		{
			MP mp;
			lock (DB.LockObject)
			{
				mp = DB.Main.Query<MP>("select * from MP where MPNo = ?", mpNO).FirstOrDefault();
			}
			return mp;
		}

		public MP GetMPByPMSIDLocal(long pmsID)
		{
			MP mp;
			lock (DB.LockObject)
			{
				mp = DB.Main.Query<MP>("select * from MP where PMSID = ?", pmsID).FirstOrDefault();
			}
			return mp;
		}

		/// <summary>
		/// Syncs the MP table to the server's list: existing rows are updated, and local accounts
		/// the server no longer lists are removed.
		/// </summary>
		void SaveMPListLocal(List<MP> lstMP)
		{
			if (lstMP == null || lstMP.Count == 0)
			{
				return;
			}

			foreach (var mp in lstMP)
			{
				MP mp_old = null;
				lock (DB.LockObject)
				{
					mp_old = DB.Main.Query<MP>("select * from MP where MPAccountID = ?", mp.MPAccountID).FirstOrDefault();
					if (mp_old != null)
					{
						// Only accounts that already have a local row are updated; accounts not
						// yet stored are not inserted here.
						DB.Main.Update(mp);
					}
				}
			}

			/******************************************************************/
			/* 以下是处理的之前公众号已经关注或者服务器没有，
			/* 但是本地存在的数据，需要给予删除
			/******************************************************************/
			var lstMPLocal = GetMPListLocal();
			// Compares by MPAccountID. Example: local accounts 1, 2 and 3 against a server list of
			// 1 and 3 remove account 2.
			foreach (var item in lstMPLocal)
			{
				if (lstMP.FindIndex(n => n.MPAccountID == item.MPAccountID) < 0)
				{
					// false stops the directory deletion from raising its own event; the single
					// directory update raised after the loop covers all removals.
					CancelFollowMPLocal(item.MPAccountID, false);
				}
			}
			PBBL.GetInstance().SetOnSessionDirectoryUpdated(null, new SessionDirectoryArgs(null, DBState.Update));
		}

		/// <summary>
		/// 获取公众号菜单
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <returns></returns>
		public async Task<APITResult<List<MPApiMenu>>> GetMPApiMenuAsync(long mpAccountID)
		{
			string url = string.Format("/MP/GetMPApiMenu?AccessToken={0}&mpAccountID={1}", AppData.Main.UserToken.Token, mpAccountID);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<MPApiMenu>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				// The menu is stored under the account id the caller asked for, replacing any
				// earlier menu for that account.
				SaveMPApiMenuListLocal(mpAccountID, result.Data);
			}

			return result;
		}

		/// <summary>
		/// 获取开发者数据
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public async Task<APITResult<PM>> GetDeveloperDataAsync(long mpAccountID, string key)
		{
			string url = string.Format("/MP/GetDeveloperData?AccessToken={0}&mpAccountID={1}&key={2}", AppData.Main.UserToken.Token, mpAccountID, key);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<PM>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success && result.Data != null)
			{
				// The message the server returns is stored as a received message: a new Guid, a
				// Success send state and a PMID from the server range.
				result.Data.Guid = System.Guid.NewGuid().ToString();
				result.Data.SendState = SendState.Success;

				result.Data.PMID = GetMaxPMID();

				ContentBL.ParsePMContent(result.Data); 

				UserInfoBL.GetInstance().UpdateUserInfo(new List<PM>() { result.Data });
				PMBL.GetInstance().SavePMToDBLocal(result.Data, true, true);
			}

			return result;
		}

		/// <summary>
		/// 获取菜单消息数据
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <param name="menuID"></param>
		/// <returns></returns>
		public async Task<APITResult<PM>> GetMenuPMDataAsync(long mpAccountID, long menuID)
		{
			string url = string.Format("/MP/GetMenuPMData?AccessToken={0}&mpAccountID={1}&menuID={2}", AppData.Main.UserToken.Token, mpAccountID, menuID);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<PM>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success && result.Data != null)
			{
				// The same handling as in GetDeveloperDataAsync, for a message returned by a menu
				// item.
				result.Data.Guid = System.Guid.NewGuid().ToString();
				result.Data.SendState = SendState.Success;

				result.Data.PMID = GetMaxPMID();

				ContentBL.ParsePMContent(result.Data);

				UserInfoBL.GetInstance().UpdateUserInfo(new List<PM>() { result.Data });
				PMBL.GetInstance().SavePMToDBLocal(result.Data, true, true);
			}

			return result;
		}

		/// <summary>
		/// 保存公众号菜单
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <param name="lstMPApiMenu"></param>
		void SaveMPApiMenuListLocal(long mpAccountID, List<MPApiMenu> lstMPApiMenu)
		{
			// Deletes and inserts under one lock, so a null or empty list leaves the account with
			// no menu entries.
			lock (DB.LockObject)
			{
				// 删除原有菜单
				DB.Main.Execute("delete from MPApiMenu where MPAccountID = ?", mpAccountID);

				if (lstMPApiMenu != null && lstMPApiMenu.Count > 0)
				{
					// The rows are inserted as given; their own MPAccountID values are not checked
					// against mpAccountID.
					DB.Main.InsertAll(lstMPApiMenu);
				}
			}
		}

		/// <summary>
		/// 根据公众号编号获取菜单列表
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <returns></returns>
		public List<MPApiMenu> GetMPApiMenuListLocal(long mpAccountID)
		{
			List<MPApiMenu> result;
			lock (DB.LockObject)
			{
				// Returns the whole menu, parents and children together, ordered by SortNo.
				result = DB.Main.Query<MPApiMenu>("select * from MPApiMenu where MPAccountID = ? order by SortNo", mpAccountID).ToList();				
			}
			return result;
		}

		/// <summary>
		/// 根据父菜单编号获取公众号菜单列表
		/// </summary>
		/// <param name="mpAccountID"></param>
		/// <param name="parentMenuID"></param>
		/// <returns></returns>
		public List<MPApiMenu> GetMPApiMenuListByParentMenuIDLocal(long mpAccountID, long parentMenuID)
		{
			List<MPApiMenu> result;
			lock (DB.LockObject)
			{
				// Returns only the direct children of parentMenuID, ordered by SortNo.
				result = DB.Main.Query<MPApiMenu>("select * from MPApiMenu where MPAccountID = ? and ParentMenuID = ? order by SortNo", mpAccountID, parentMenuID).ToList();
			}
			return result;
		}

		/// <summary>
		/// 使用Sha1哈希编码加密字符窜
		/// </summary>
		/// <param name="token"></param>
		/// <param name="timeSpan"></param>
		/// <param name="random"></param>
		public string Sha1Hash(string token, string timeSpan, string random)
		{
			// The three inputs are sorted with the default string comparer before they are joined,
			// so the same three values give the same hash whatever order they are passed in.
			List<string> demo = new List<string>() { token, timeSpan, random };
			demo.Sort();
			System.Security.Cryptography.SHA1 sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
			// Encoding.Default is platform-dependent, so non-ASCII input can hash differently on
			// different platforms.
			byte[] bytes_in = Encoding.Default.GetBytes(string.Join("", demo));
			byte[] bytes_out = sha1.ComputeHash(bytes_in);
			// Produces 40 lowercase hex characters with the dashes from BitConverter removed.
			return System.BitConverter.ToString(bytes_out).ToLower().Replace("-", "");
		}

		/// <summary>
		/// 根据MPApiMenu构建Url
		/// </summary>
		/// <returns></returns>
		public string GetUrlFromMPApiMenu(MPApiMenu menu)
		{
			// Builds the menu URL by appending query parameters to MenuUrl; a null MenuUrl starts
			// as an empty string.
			string result = menu.MenuUrl ?? "";

			if (!string.IsNullOrEmpty(menu.MenuKey))
			{
				var mpAccount = GetMPLocal(menu.MPAccountID);

				// Each appended parameter uses '&' when the URL already has a '?', and '?'
				// otherwise.
				if (result.Contains("?"))
				{
					result += "&";
				}
				else
				{
					result += "?";
				}

				// The timestamp is whole seconds since the Unix epoch in UTC.
				TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
				long seconds = Convert.ToInt64(ts.TotalSeconds);
				string timeSpan = seconds.ToString();

				byte[] nonceBytes = new byte[4];
				using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
				{
					rng.GetBytes(nonceBytes);
				}
				// Masking with int.MaxValue clears the sign bit, so the nonce is a non-negative
				// decimal of at most ten digits.
				string nonce = (BitConverter.ToInt32(nonceBytes, 0) & int.MaxValue).ToString();

				// Signs the account's stored Token together with the timestamp and nonce using
				// Sha1Hash, with a null Token treated as empty.
				string signature = Sha1Hash(mpAccount.Token ?? "", timeSpan, nonce);

				// Example: a MenuUrl of "/page" gives
				// "/page?Key=k&Signature=...&TimeStamp=...&Nonce=...".
				result += "Key=" + menu.MenuKey + "&Signature=" + signature + "&TimeStamp=" + timeSpan + "&Nonce=" + nonce;
			}

			if (!string.IsNullOrEmpty(menu.Params))
			{
				// Params is a comma-separated list of names. An AccessToken entry, matched without
				// regard to case, gets the current token; any other name is appended with an empty
				// value, so "AccessToken,uid" adds "&AccessToken=<token>&uid=".
				var lstParam = menu.Params.Split(',');
				foreach (string param in lstParam)
				{
					if (result.Contains("?"))
					{
						result += "&";
					}
					else
					{
						result += "?";
					}

					if (param.ToUpper() == "ACCESSTOKEN")
					{
						result += "AccessToken=" + AppData.Main.UserToken.Token;
					}
					else
					{
						result += param + "=";
					}
				}
			}

			return result;
		}

		#endregion

		/// <summary>
		/// 获取公众号标签
		/// </summary>
		/// <returns></returns>
		public async Task<APITResult<List<MPTag>>> GetMPTagsAsync()
		{
			// Tags are only returned to the caller and are not stored locally.
			string url = string.Format("/MP/GetMPTags?AccessToken={0}", AppData.Main.UserToken.Token);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<MPTag>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			return result;
		}

		/// <summary>
		/// 根据标签分页获取公众号
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <param name="tagID"></param>
		/// <returns></returns>
		public async Task<APITResult<List<MP>>> GetTagMPAccountAsync(int pageSize, int pageIndex, long tagID)
		{
			// Page size, page index and tag go into the query; the returned accounts are passed to
			// UserInfoBL but are not stored in the MP table.
			string url = string.Format("/MP/GetTagMPAccount?AccessToken={0}&pageSize={1}&pageIndex={2}&tagID={3}", AppData.Main.UserToken.Token, pageSize, pageIndex, tagID);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<MP>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				UserInfoBL.GetInstance().UpdateUserInfo(result.Data);
			}

			return result;
		}

		/// <summary>
		/// 获取本地公众号
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <param name="regionID"></param>
		/// <returns></returns>
		public async Task<APITResult<List<MP>>> GetLocalMPAccountAsync(int pageSize, int pageIndex, long regionID)
		{
			// The same as the tag query, filtered by regionID instead of a tag.
			string url = string.Format("/MP/GetLocalMPAccount?AccessToken={0}&pageSize={1}&pageIndex={2}&regionID={3}", AppData.Main.UserToken.Token, pageSize, pageIndex, regionID);

			string res = await new HttpProc().GetAsync(url, "");

			var result = JsonHelper.ParseFromJson<APITResult<List<MP>>>(res);

			if (result.Ret == (int?)RetCode.NotLogin)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null, null);
			}

			if (result.Ret == (int?)RetCode.Success)
			{
				UserInfoBL.GetInstance().UpdateUserInfo(result.Data);
			}

			return result;
		}

		/// <summary>
		/// Keeps all of mp1 in its order and appends the mp2 accounts whose MPAccountID is not in
		/// mp1. Example: ids 1 and 2 with ids 2 and 3 give 1, 2 and 3, with account 2 taken from
		/// mp1.
		/// </summary>
		public IEnumerable<MP> GetMPListUnion(IEnumerable<MP> mp1, IEnumerable<MP> mp2)
		{
			var all1 = mp1.Select(x => x.MPAccountID);
			var all2 = mp2.Select(x => x.MPAccountID);
			var exceptListID = all2.Except(all1);
			// The query is lazy: it reads both sequences each time it is enumerated, and duplicate
			// ids within mp2 are all kept.
			var result = mp1.Concat(mp2.Where(x => exceptListID.Contains(x.MPAccountID)));
			return result;
		}
    }
}
