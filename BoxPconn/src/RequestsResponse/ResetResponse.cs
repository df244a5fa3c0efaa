/*
 * Checks the reply to the module reset command (0x10) against the slot number and module ID given
 * to the constructor. The 12-byte payload must echo both values and carry a zero load error code.
 * Any other reply throws with the packet name prefixed.
 */
using System;
using System.Linq;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 模块复位响应
    /// </summary>
    public class ResetResponse : AIODefResponse
    {
        public UInt32 SlotNum;
        public UInt32 ModuleID;
        public UInt32 LoadErrCode;

        /// <summary>
        /// 模块复位
        /// </summary>
        public override Byte Cmd
        {
            get { return 0x10; }
        }

        public ResetResponse(UInt32 slotNum, UInt32 moduleID)
        {
            this.SlotNum = slotNum;
            this.ModuleID = moduleID;
            this.PacketName = " " + AIOStringInfo.Reset + AIOStringInfo.Slot + this.SlotNum.ToString();
        }

        /// <summary>
        /// 负载数据
        /// </summary>
        public override Byte[] PayloadDatas
        {
            set
            {
                Byte[] datas = value;

                // Layout: slot at 0, module ID at 4 and load error code at 8, each a full UInt32
                // in host byte order. Unlike the process-data replies, the whole slot value is
                // compared.
                Int32 count = 12;
                if (datas.Count() != count)
                {
                    throw new Exception(this.PacketName + string.Format(AIOStringInfo.LoadLengthNotMatch, "12", datas.Count().ToString()));
                }

                UInt32 slotNum = BitConverter.ToUInt32(datas, 0);
                if (slotNum != this.SlotNum)
                {
                    throw new Exception(this.PacketName + string.Format(AIOStringInfo.SlotNumNotMatch, this.SlotNum.ToString(), slotNum.ToString()));
                }

                UInt32 moduleID = BitConverter.ToUInt32(datas, 4);
                if (moduleID != this.ModuleID)
                {
                    throw new Exception(this.PacketName + string.Format(AIOStringInfo.ModuleIDNotMatch, this.ModuleID.ToString(), moduleID.ToString()));
                }

                UInt32 loadErrorCode = BitConverter.ToUInt32(datas, 8);
                if (loadErrorCode != 0)
                {
                    // The code is shown as eight lowercase hex digits, for example 0x0000001f.
                    throw new Exception(this.PacketName + AIOStringInfo.ApplicationLoadLayerErrorCode + "0x" + loadErrorCode.ToString("x8"));
                }
            }
        }
    }
}
