/*
 * Wraps an application-layer payload in the transport frame and unwraps it again, for requests and
 * replies alike. GetPacket prefixes a four-byte length and appends a CRC over length and payload.
 * SetPacket checks both before exposing the payload.
 */
using System;
using System.Linq;
using LanguageSetting;

namespace BoxPconn
{
    /// <summary>
    /// 传输层封包：[负载长度][负载][CRC-16/MODBUS，低字节在前]，请求与响应相同
    /// </summary>
    public class AIODefaultRequestPacket : IPacketable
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
        /// 负载（应用层封包）
        /// </summary>
        public Byte[] Payload
        {
            get;
            set;
        }

        /// <summary>
        /// 获取传输层封包
        /// </summary>
        public Byte[] GetPacket()
        {
            Byte[] datas = BitConverter.GetBytes((UInt32)this.Payload.Length).Concat(this.Payload).ToArray();
            // The CRC covers only length and payload, so a 16-byte payload yields a 22-byte frame.
            return datas.Concat(BitConverter.GetBytes(Crc16(datas, datas.Length))).ToArray();
        }

        /// <summary>
        /// 载入传输层封包，检查长度和 CRC
        /// </summary>
        public void SetPacket(Byte[] p)
        {
            // Input under four bytes counts as length 0 and, being shorter than six bytes, fails
            // the check below; the Int64 cast keeps length + 6 from wrapping near UInt32.MaxValue.
            UInt32 length = p.Length < 4 ? 0 : BitConverter.ToUInt32(p, 0);
            if (p.Length != (Int64)length + 6)
            {
                throw new Exception(this.PacketName + String.Format(AIOStringInfo.ErrDataLength, ((Int64)length + 6).ToString(), p.Length.ToString()));
            }

            // The last two bytes are read as the stored CRC and compared with one computed over
            // everything before them.
            if (Crc16(p, p.Length - 2) != BitConverter.ToUInt16(p, p.Length - 2))
            {
                throw new Exception(this.PacketName + AIOStringInfo.CRCError);
            }

            this.Payload = p.Skip(4).Take((Int32)length).ToArray();
        }

        /// <summary>
        /// CRC-16/MODBUS
        /// </summary>
        private static UInt16 Crc16(Byte[] datas, Int32 count)
        {
            // Starts at 0xFFFF and shifts right with polynomial 0xA001, with no final XOR; count
            // lets the caller leave the trailing CRC out.
            UInt16 crc = 0xFFFF;
            for (Int32 i = 0; i < count; i++)
            {
                crc ^= datas[i];
                for (Int32 bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x0001) != 0 ? (UInt16)((crc >> 1) ^ 0xA001) : (UInt16)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
