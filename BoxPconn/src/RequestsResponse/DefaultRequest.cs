/*
 * Loads any application-layer request from bytes so the base class can rebuild it, which makes
 * GetPacket return the loaded packet.
 */
using System;
using System.Linq;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 任意命令的应用层请求，由 SetPacket 载入
    /// </summary>
    public class DefaultRequest : AIODefRequest, IPacketable
    {
        /// <summary>
        /// Before SetPacket the request is command 0 with an empty payload, so GetPacket gives
        /// eight zero bytes.
        /// </summary>
        private Byte _cmd;
        private Byte[] _payloadDatas = new Byte[0];

        /// <summary>
        /// 命令
        /// </summary>
        public override Byte Cmd
        {
            get { return this._cmd; }
        }

        /// <summary>
        /// 负载数据
        /// </summary>
        public override Byte[] PayloadDatas
        {
            get { return this._payloadDatas; }
        }

        /// <summary>
        /// 载入应用层请求
        /// </summary>
        public void SetPacket(Byte[] p)
        {
            // Input under eight bytes counts as length 0 and fails the exact-size check. Bytes 1
            // to 3 are not checked and are written back as zeros.
            UInt32 length = p.Length < 8 ? 0 : BitConverter.ToUInt32(p, 4);
            if (p.Length != (Int64)length + 8)
            {
                throw new Exception(this.PacketName + String.Format(AIOStringInfo.LoadLengthNotMatch, ((Int64)length + 8).ToString(), p.Length.ToString()));
            }

            this._cmd = p[0];
            this._payloadDatas = p.Skip(8).ToArray();
        }
    }
}
