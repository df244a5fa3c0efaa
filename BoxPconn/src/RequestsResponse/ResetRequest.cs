/*
 * Builds the module reset request (command 0x10). Its 8-byte payload is the slot number followed
 * by the module ID, each a UInt32 in BitConverter's host byte order.
 */
using System;
using System.Linq;
using System.Text;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 模块复位请求
    /// </summary>
    public class ResetRequest : AIODefRequest
    {
        public UInt32 SlotNum;
        public UInt32 ModuleID;

        public ResetRequest(UInt32 slotNum, UInt32 moduleID)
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
            get
            {
                // No subslot is sent; ResetResponse expects the same slot and module ID echoed
                // back.
                return new Byte[] { }.Concat(BitConverter.GetBytes(this.SlotNum)).Concat(BitConverter.GetBytes(this.ModuleID)).ToArray();
            }
        }

        public override Byte Cmd
        {
            get { return 0x10; }
        }
    }
}
