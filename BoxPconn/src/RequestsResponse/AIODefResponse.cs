/*
 * Parses an application-layer reply and hands its payload to the subclass through the PayloadDatas
 * setter. The twelve-byte header holds an error code, the command byte followed by three unchecked
 * bytes, and the payload length. Each part is validated in turn, and any mismatch throws.
 */
using System;
using System.Linq;
using GSDPro;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 应用层响应：[错误码][Cmd, 0, 0, 0][负载长度][负载数据]
    /// </summary>
    public abstract class AIODefResponse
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
        /// 应用层错误码
        /// </summary>
        public UInt32 ErrCode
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
            set;
        }

        /// <summary>
        /// 载入应用层封包
        /// </summary>
        public void SetPacket(Byte[] p)
        {
            if (p.Length < 12)
            {
                throw new Exception(this.PacketName + String.Format(AIOStringInfo.LoadLengthNotMatch, "12", p.Length.ToString()));
            }

            // ErrCode is stored before the check, so it stays readable after the exception.
            this.ErrCode = BitConverter.ToUInt32(p, 0);
            if (this.ErrCode != 0)
            {
                // The profile's text for the code is used when known; otherwise the message
                // carries the hex form, such as 0x00000005.
                String strErrCode = "0x" + this.ErrCode.ToString("X8");
                throw new Exception(this.PacketName + AIOStringInfo.ApplicationLayerErrorCode + PubFile._iSo15745Profile.GetErrorTextByErrorTypeUInt(this.ErrCode, strErrCode));
            }

            if (p[4] != this.Cmd)
            {
                throw new Exception(this.PacketName + String.Format(AIOStringInfo.ApplicationLayerCMDInconsistent, this.Cmd.ToString("X2"), p[4].ToString("X2")));
            }

            UInt32 length = BitConverter.ToUInt32(p, 8);
            // The declared length must equal exactly the bytes after the header, so extra trailing
            // bytes are refused too.
            if (length != p.Length - 12)
            {
                throw new Exception(this.PacketName + String.Format(AIOStringInfo.LoadLengthNotMatch, length.ToString(), (p.Length - 12).ToString()));
            }

            this.PayloadDatas = p.Skip(12).ToArray();
        }
    }
}
