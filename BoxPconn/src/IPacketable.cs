using System;

namespace BoxPconn
{
    /// <summary>
    /// 封包数据接口
    /// </summary>
    public interface IPacketable
    {
        /// <summary>
        /// 封包名字
        /// </summary>
        String PacketName
        {
            get;
            set;
        }

        /// <summary>
        /// 获取封包内容
        /// </summary>
        /// <returns></returns>
        Byte[] GetPacket();

        /// <summary>
        /// 载入封包内容
        /// </summary>
        /// <param name="p"></param>
        void SetPacket(Byte[] p);
    }
}
