using System;

namespace BoxPconn
{
    /// <summary>
    /// 窗口，网口通讯流
    /// </summary>
    public interface IAIOStream : IDisposable
    {
        /// <summary>
        /// 通道是否打开
        /// </summary>
        Boolean IsOpened
        {
            get;
        }

        /// <summary>
        /// 打开通道
        /// </summary>
        void Open();

        /// <summary>
        /// 关闭通道
        /// </summary>
        void Close();

        /// <summary>
        /// 同步发送数据
        /// </summary>
        /// <param name="datas"></param>
        void SendSync(Byte[] datas);

        /// <summary>
        /// 同步读取数据
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        Byte[] ReadSync(int length);

        /// <summary>
        /// Drops pending received bytes. Whether it throws is up to the implementation.
        /// </summary>
        void DiscardInBuffer();
    }
}
