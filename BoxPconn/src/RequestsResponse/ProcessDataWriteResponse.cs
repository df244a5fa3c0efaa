/*
 * Checks the device's reply to a process-data write (command 0x09) against the slot, subslot,
 * module and submodule IDs given to the constructor. Any mismatch, a wrong length or a nonzero
 * module state raises an exception with the packet name prefixed. Nothing is returned: if
 * assigning PayloadDatas does not throw, every check passed.
 */
using System;
using System.Linq;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 写入过程数据响应
    /// </summary>
    public class ProcessDataWriteResponse : AIODefResponse
    {
        public UInt32 SlotNum;
        public UInt32 SubSlotNum;
        public UInt32 ModuleID;
        public UInt32 SubModuleID;

        /// <summary>
        ///  写入过程数据响应
        /// </summary>
        /// <param name="slotNum"></param>
        /// <param name="subSlotNum"></param>
        /// <param name="moduleID"></param>
        /// <param name="subModuleID"></param>
        public ProcessDataWriteResponse(UInt32 slotNum, UInt32 subSlotNum, UInt32 moduleID, UInt32 subModuleID)
        {
            // Only the identity is stored, because the reply has a fixed size and needs no block
            // lengths.
            this.SlotNum = slotNum;
            this.SubSlotNum = subSlotNum;
            this.ModuleID = moduleID;
            this.SubModuleID = subModuleID;
        }

        /// <summary>
        /// 命令
        /// </summary>
        public override Byte Cmd
        {
            get { return 0x09; }
        }

        /// <summary>
        /// 负载数据
        /// </summary>
        public override Byte[] PayloadDatas
        {
            set
            {
                Byte[] datas = value;

                // The reply is exactly 20 bytes: slot at 0, subslot at 4, module ID at 8,
                // submodule ID at 12 and module state at 16.
                Int32 length = 20;
                if (datas.Count() != length)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.LoadLengthNotMatch, length.ToString(), datas.Count().ToString()));
                }

                // Slot and subslot are compared by their first byte only, as in the read response,
                // while the IDs are compared as full UInt32 values.
                if (datas[0] != this.SlotNum)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.SlotNumNotMatch, this.SlotNum.ToString(), datas[0].ToString()));
                }

                if (datas[4] != this.SubSlotNum)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.SubSlotNumNotMatch, this.SubSlotNum.ToString(), datas[4].ToString()));
                }

                if (BitConverter.ToUInt32(datas, 8) != this.ModuleID)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.ModuleIDNotMatch, "0x" + this.ModuleID.ToString("X8"), "0x" + BitConverter.ToUInt32(datas, 8).ToString("X8")));
                }

                if (BitConverter.ToUInt32(datas, 12) != this.SubModuleID)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.SubModuleIDNotMatch, this.SubModuleID.ToString("X8"), BitConverter.ToUInt32(datas, 12).ToString("X8")));
                }

                // ModuleState is stored before the throw, so it stays readable after a failed
                // check.
                this.ModuleState = BitConverter.ToUInt32(datas, 16);
                if (this.ModuleState > 0)
                {
                    throw new Exception(this.PacketName + AIOStringInfo.ModuleAlarmCode + " 0x" + this.ModuleState.ToString("X8"));
                }
            }
        }

        /// <summary>
        /// 模块状态
        /// </summary>
        public UInt32 ModuleState
        {
            get;
            set;
        }
    }
}
