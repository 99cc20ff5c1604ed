namespace SELVADEX.BL
{
    public partial class APIResult
    {
        /// <summary>
        /// 成功的返回码
        /// </summary>
        public const int ResultSuccess = APIReturn.Success;

        /// <summary>
        /// 返回码：0 成功，小于 0 失败(-Ret)
        /// </summary>
        public int Code
        {
            get { return this.Ret == APIReturn.Success ? 0 : -this.Ret.Value; }
        }

        /// <summary>
        /// 1 成功，0 失败
        /// </summary>
        public int ResultStatus
        {
            get { return this.Ret == APIReturn.Success ? 1 : 0; }
        }
    }

    public partial class APITResult<T>
    {
        /// <summary>
        /// 同 Data
        /// </summary>
        public T Value
        {
            get { return this.Data; }
        }

        /// <summary>
        /// 同 Data
        /// </summary>
        public T Result
        {
            get { return this.Data; }
        }

        /// <summary>
        /// 尚未取得结果
        /// </summary>
        public static APITResult<T> Default
        {
            get { return new APITResult<T>(APIReturn.Failed, 0, string.Empty, default(T)); }
        }

        public static APITResult<T> Eror(int ret, string msg, T data)
        {
            return new APITResult<T>(ret, 0, msg, data);
        }
    }

    /// <summary>
    /// 不带数据的接口结果
    /// </summary>
    public static class APITResult
    {
        public static APIResult Eror(int ret, string msg)
        {
            return new APIResult(ret, 0, msg);
        }
    }
}
