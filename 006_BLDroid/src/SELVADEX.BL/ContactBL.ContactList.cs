using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

using JG.AppCore;



namespace SELVADEX.BL
{
	///<summary>
	///联系人业务类。
	///</summary>
	public partial class ContactBL : BLBase
	{
		/// <summary>
		/// 分页获取联系人列表。（异步版）
		/// </summary>
		/// <param name="companyID">公司全局唯一ID，为0查询当前公司。</param>
		/// <param name="pageIndex">当前页数。</param>
		public async Task<APITResult<PageView<Contact>>> GetContactListAsync(long companyID, int pageIndex)
		{
			string url = string.Format("/Contact/GetContactList?AccessToken={0}&companyID={1}&pageIndex={2}", AppData.Main.UserToken.Token, companyID, pageIndex);
			HttpProc http = new HttpProc();
			string respJson = await http.GetAsync(url, "", 60);
			APITResult<PageView<Contact>> jResult = JsonHelper.ParseFromJson<APITResult<PageView<Contact>>>(respJson);
			if (jResult.Ret == (int)APIReturn.AccessTokenDenied)
				UserBL.GetInstance().SetAccessTokenDenied();
			if (jResult.Ret == (int)APIReturn.Success && jResult.Data != null && jResult.Data.ViewModelList != null && jResult.Data.ViewModelList.Count > 0)
				UserInfoBL.GetInstance().UpdateUserInfo(jResult.Data.ViewModelList);
			return jResult;
		}


		/// <summary>
		/// 获取指定群组群成员列表。（异步版，服务器端联网获取）
		/// </summary>
		public async Task<APITResult<List<Contact>>> GetContactListByGroupAsync(long companyID, ContactGroupType groupType, long groupID, short contactRoleTypeID, short currRoleTypeID)
		{
			string url = string.Format("/Contact/GetContactListByGroup?AccessToken={0}&companyID={1}&groupType={2}&groupID={3}&contactRoleTypeID={4}&currRoleTypeID={5}", AppData.Main.UserToken.Token, companyID, groupType, groupID, contactRoleTypeID, currRoleTypeID);
			HttpProc http = new HttpProc();
			string respJson = await http.GetAsync(url);
			APITResult<List<Contact>> jResult = JsonHelper.ParseFromJson<APITResult<List<Contact>>>(respJson);
			if (jResult.Ret == (int)APIReturn.AccessTokenDenied)
				UserBL.GetInstance().SetAccessTokenDenied();
			if (jResult.Ret == (int)APIReturn.Success)
			{
				SaveContactListByGroupLocal(companyID, groupID, contactRoleTypeID, jResult.Data);
				UserInfoBL.GetInstance().UpdateUserInfo(jResult.Data);
			}
			return jResult;
		}

		/// <summary>
		/// 获取联系人资料。（异步版，服务器端联网获取）
		/// </summary>
		public async Task<APITResult<List<Contact>>> GetContactAsync(long companyID, short contactRoleTypeID, long contactRoleID)
		{
			string url = string.Format("/Contact/GetContact?AccessToken={0}&companyID={1}&contactRoleTypeID={2}&contactRoleID={3}", AppData.Main.UserToken.Token, companyID, contactRoleTypeID, contactRoleID);
			HttpProc http = new HttpProc();
			string respJson = await http.GetAsync(url);
			APITResult<List<Contact>> jResult = JsonHelper.ParseFromJson<APITResult<List<Contact>>>(respJson);
			if (jResult.Ret == (int)APIReturn.AccessTokenDenied)
				UserBL.GetInstance().SetAccessTokenDenied();
			if (jResult.Ret == (int)APIReturn.Success)
			{
				SaveContactLocal(companyID, contactRoleTypeID, contactRoleID, jResult.Data);
				UserInfoBL.GetInstance().UpdateUserInfo(jResult.Data);
			}
			return jResult;
		}




		/// <summary>
		/// 获取我的所有的群组列表（返回APIResult，异步版，服务器端联网获取）
		/// </summary>
		public async Task<APIResult> GetContactGroupListAsync(long companyID, ContactGroupType contactGroupType, long groupID)
		{
			APIResult apiResult = new APIResult();
			APITResult<List<ContactGroup>> cg = await GetContactGroupAsync(companyID, contactGroupType, groupID);
			if (cg.Ret != (int)APIReturn.Success)
			{
				apiResult.Ret = (int)APIReturn.SysError;
				apiResult.Msg = cg.Msg;
			} 
			else
			{
				List<ContactGroup> list = cg.Data ?? new List<ContactGroup>();
				if (list.Count > 0)
				{
					foreach (var item in (List<ContactGroup>)list) 
					{
						APITResult<List<Contact>> cc = await GetContactListByGroupAsync(item.CompanyID, item.GroupType, item.GroupID, item.ContactRoleTypeID, item.CurrRoleTypeID);
						if (cc.Ret != (int)APIReturn.Success)
						{
							apiResult.Ret = (int)APIReturn.SysError;
							apiResult.Msg = cc.Msg;
							break;
						}
					}
				}
			}

			return apiResult;
		}




		/// <summary>
		/// 获取群的随机二维码编码。（异步版，服务器端联网获取）
		/// </summary>
		public async Task<APITResult<string>> GetGroupRandomCodeAsync(long companyID, ContactGroupType groupType, long groupID, bool isRefresh)
		{
			string url = string.Format("/Contact/GetGroupRandomCode?AccessToken={0}&companyID={1}&groupType={2}&groupID={3}&isRefresh={4}", AppData.Main.UserToken.Token, companyID, groupType, groupID, isRefresh.ToString());
			HttpProc http = new HttpProc();
			string respJson = await http.GetAsync(url);
			APITResult<string> jResult = JsonHelper.ParseFromJson<APITResult<string>>(respJson);
			if (jResult.Ret == (int)APIReturn.AccessTokenDenied)
				UserBL.GetInstance().SetAccessTokenDenied();

			return jResult;
		}




		/// <summary>
		/// 根据群编号获取群组信息。（异步版，先取本地，没有则到服务器端联网获取）
		/// </summary>
		public async Task<ContactGroup> GetGroupFromServerAsync(long groupNO)
		{
			ContactGroup obj;
			lock (DB.LockObject)
				obj = DB.Main.Query<ContactGroup>("select * from ContactGroup where GroupNo = ?", groupNO).FirstOrDefault();
			if (obj != null && obj.GroupID > 0)
				return obj;
			APITResult<GroupCard> jResult = await GetInstance().GetGroupAsync(groupNO.ToString());
			if (jResult.Ret != (int)APIReturn.Success)
				throw new OperationException(jResult.Msg);
			if (jResult.Data != null && jResult.Data.GroupID > 0)
			{
				GroupCard card = jResult.Data;
				if (card.IsCurGroupMember) //如果有群众没有加入的话只有群资料，可能被清理了，所以不能缓存
				{
					APITResult<List<ContactGroup>> cgjResult = await GetInstance().GetContactGroupAsync(card.CompanyID, card.GroupType, card.GroupID);
					if (cgjResult.Ret != (int)APIReturn.Success)
						throw new OperationException(cgjResult.Msg);
					lock (DB.LockObject)
						obj = DB.Main.Query<ContactGroup>("select * from ContactGroup where GroupNo = ?", groupNO).FirstOrDefault();
				}
			}
			else
				throw new OperationException("未找到数据。");
			return obj;
		}





	}
}
