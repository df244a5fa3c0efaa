using System;

namespace BoxPconn
{
    /// <summary>
    /// P-CONN 通讯异常代码
    /// </summary>
    public enum PconnIoCode
    {
        /// <summary>
        /// 设备 Ping 不通
        /// </summary>
        PingError,
    }

    /// <summary>
    /// P-CONN 通讯异常
    /// </summary>
    public class PconnIoException : Exception
    {
        /// <summary>
        /// 异常代码
        /// </summary>
        public PconnIoCode Code
        {
            get;
            private set;
        }

        public PconnIoException(PconnIoCode code)
            : base(code.ToString())
        {
            this.Code = code;
        }
    }
}
