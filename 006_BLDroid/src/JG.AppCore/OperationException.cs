using System;

namespace JG.AppCore
{
    /// <summary>
    /// 业务操作异常，Message 是给用户看的提示
    /// </summary>
    public class OperationException : Exception
    {
        public OperationException(string message) : base(message)
        {
        }
    }
}
