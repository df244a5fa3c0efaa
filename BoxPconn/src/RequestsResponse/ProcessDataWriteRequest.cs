/*
 * Builds the process-data write request (command 0x09) for one slot and subslot. Its payload is
 * the target identity and the output lengths for each element size, followed by the raw output
 * bytes.
 */
using System;
using System.Linq;
using System.Text;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 写入过程数据请求
    /// </summary>
    public class ProcessDataWriteRequest : AIODefRequest
    {
        public UInt32 SlotNum;
        public UInt32 SubSlotNum;
        public UInt32 ModuleID;
        public UInt32 SubModuleID;
        public UInt32 ModuleOB8Len;
        public UInt32 ModuleOB16Len;
        public UInt32 ModuleOB32Len;
        public UInt32 ModuleOB64Len;


        /// <summary>
        /// outputData is stored as given; its size is not compared here with the declared output
        /// lengths.
        /// </summary>
        public ProcessDataWriteRequest(UInt32 slotNum, UInt32 subSlotNum, UInt32 moduleID, UInt32 subModuleID, UInt32 moduleOB8Len, UInt32 moduleOB16Len, UInt32 moduleOB32Len, UInt32 moduleOB64Len, Byte[] outputData)
        {
            this.SlotNum = slotNum;
            this.SubSlotNum = subSlotNum;
            this.ModuleID = moduleID;
            this.SubModuleID = subModuleID;
            this.ModuleOB8Len = moduleOB8Len;
            this.ModuleOB16Len = moduleOB16Len;
            this.ModuleOB32Len = moduleOB32Len;
            this.ModuleOB64Len = moduleOB64Len;
            this.OutputData = outputData;
            this.PacketName = " " + AIOStringInfo.WriteProcessData + AIOStringInfo.Slot + this.SlotNum.ToString() + "-" + this.SubSlotNum.ToString();
        }

        /// <summary>
        /// 命令
        /// </summary>
        public override Byte Cmd
        {
            // The same command byte as ProcessDataWriteResponse, which parses the device's reply.
            get { return 0x09; }
        }

        /// <summary>
        /// 输出值
        /// </summary>
        public Byte[] OutputData
        {
            get;
            set;
        }

        /// <summary>
        /// 负载数据
        /// </summary>
        public override Byte[] PayloadDatas
        {
            get
            {
                // Eight UInt32 values in BitConverter's host byte order form a 32-byte header, and
                // OutputData follows, so 6 output bytes give a 38-byte payload. A null OutputData
                // throws when the array is built.
                return new Byte[]{}.Concat(BitConverter.GetBytes(this.SlotNum))
                    .Concat(BitConverter.GetBytes(this.SubSlotNum))
                    .Concat(BitConverter.GetBytes(this.ModuleID))
                    .Concat(BitConverter.GetBytes(this.SubModuleID))
                    .Concat(BitConverter.GetBytes(this.ModuleOB8Len))
                    .Concat(BitConverter.GetBytes(this.ModuleOB16Len))
                    .Concat(BitConverter.GetBytes(this.ModuleOB32Len))
                    .Concat(BitConverter.GetBytes(this.ModuleOB64Len))
                    .Concat(this.OutputData).ToArray();
            }
        }
    }
}
