/*
 * Builds the application-layer request from a subclass's command byte and payload. The result is
 * an eight-byte header of the command, three zero bytes and the payload length, followed by the
 * payload.
 */
using System;
using System.Linq;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 应用层请求：[Cmd, 0, 0, 0][负载长度][负载数据]
    /// </summary>
    public abstract class AIODefRequest
    {
        /// <summary>
        /// 封包名字
        /// </summary>
        public String PacketName
        {
            get;
            set;
        }

        /// <summary>
        /// 命令
        /// </summary>
        public abstract Byte Cmd
        {
            get;
        }

        /// <summary>
        /// 负载数据
        /// </summary>
        public abstract Byte[] PayloadDatas
        {
            get;
        }

        /// <summary>
        /// 获取应用层封包
        /// </summary>
        public Byte[] GetPacket()
        {
            // PayloadDatas is read once, so the length written matches the bytes appended; Cmd
            // 0x10 with 8 data bytes gives 16 bytes.
            Byte[] datas = this.PayloadDatas;
            return new Byte[] { this.Cmd, 0x00, 0x00, 0x00 }.Concat(BitConverter.GetBytes((UInt32)datas.Length)).Concat(datas).ToArray();
        }
    }
}
