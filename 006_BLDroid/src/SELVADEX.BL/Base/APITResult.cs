/*
 * Extends APIResult with a typed Data payload. The full constructor passes status and message to
 * the base and sets InfoMsg; the data-only constructor leaves Ret unset, so it reads as 5.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// APP接口返回结果
    /// </summary>
    public partial class APITResult<T> : APIResult
    {
        /// <summary>
        /// 数据对象
        /// </summary>
        public T Data { get; set; }

		public APITResult(int ret, int errCode, string msg, T data, string infoMsg = "")
            : base(ret, errCode, msg)
        {
            this.Data = data;
			this.InfoMsg = infoMsg;
        }

        public APITResult(T data)
        {
            this.Data = data;
        }

        public APITResult()
        {

        }
        
    }
}
