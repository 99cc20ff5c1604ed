global using JG.AppCore;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELVADEX.BL;

namespace JG.AppCore
{
    /// <summary>
    /// 业务逻辑基类：接口地址的拼接、请求与结果的解析
    /// </summary>
    public class BLBase
    {
        /// <summary>
        /// 拼接接口地址：api?名1=值1&amp;名2=值2...
        /// </summary>
        public string GetAPIUrl(string api, params object[] nameValues)
        {
            var query = new List<string>();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                query.Add(nameValues[i] + "=" + System.Uri.EscapeDataString(System.Convert.ToString(nameValues[i + 1])));
            }
            return query.Count == 0 ? api : api + (api.Contains("?") ? "&" : "?") + string.Join("&", query);
        }

        public Task<string> AsyncGetStringAsync(string relativeUrl)
        {
            return new HttpProc().GetAsync(relativeUrl);
        }

        public Task<string> AsyncPostStringAsync(string relativeUrl, Dictionary<string, object> data)
        {
            return new HttpProc().PostAsync(relativeUrl, Newtonsoft.Json.JsonConvert.SerializeObject(data));
        }

        public APITResult<T> Result<T>(string json)
        {
            return JsonHelper.ParseFromJson<APITResult<T>>(json);
        }

        /// <summary>
        /// 触发公司变更事件(由 ContactBL 处理)
        /// </summary>
        public void SetOnCompanyChanged(object sender, CompanyChangedArgs args)
        {
            ContactBL.GetInstance().SetOnCompanyChanged(sender, args);
        }
    }
}
