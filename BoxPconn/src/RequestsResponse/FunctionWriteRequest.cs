/*
 * Builds the command 0x03 request that describes one module and one of its submodules to the
 * device. It carries counts, slot numbers, IDs, user names, the input and output block lengths per
 * element width, and the length of the configuration data. The constructor only stores the values
 * and builds PacketName from slot and subslot. PayloadDatas serializes every field in declaration
 * order each time it is read. FunctionWriteResponse is built with the same slot, subslot and IDs
 * to check the reply.
 */
using System;

using System.Linq;
using System.Text;

namespace BoxPconn.RequestsResponse
{
    public class FunctionWriteRequest : AIODefRequest
    {
        public uint     ModuleCount;                    //模块个数
        public uint     SlotNum;                        //模块 Slot
        public uint     ModuleID;                       //模块名称
        /// <summary>
        /// The constructor replaces this 32-byte default with its argument, so the payload carries
        /// whatever length the caller's array has. No padding or truncation happens here.
        /// </summary>
        public byte[]   ModuleUserName = new byte[32];  //模块UserName
        public uint     SubModuleCount;                 //子模块个数
        public uint     SubSlotNum;                     //子模块 Slot
        public uint     SubModuleID;                    //子模块ID
        public byte[]   SubModuleUserName = new byte[32];//子模块UserName
        public uint     ModuleIB8Len;                   //模块IB8Len
        public uint     ModuleIB16Len;                  //模块IB16Len
        public uint     ModuleIB32Len;                  //模块IB32Len
        public uint     ModuleIB64Len;                  //模块IB64Len
        public uint     ModuleOB8Len;                   //模块OB8Len
        public uint     ModuleOB16Len;                  //模块OB16Len
        public uint     ModuleOB32Len;                  //模块OB32Len
        public uint     ModuleOB64Len;                  //模块OB64Len
        /// <summary>
        /// This is the last field of the payload. Only the length is sent; the configuration bytes
        /// themselves are not part of this packet.
        /// </summary>
        public uint     ConfigDataLength;               //配置数据的长度

        public FunctionWriteRequest(uint moduleCount, uint slotNum, uint moduleID, byte[] moduleUserName, uint subModuleCount, uint subSlotNum, uint subModuleID, byte[] subModuleUserName,
            uint moduleIB8Len, uint moduleIB16Len, uint moduleIB32Len, uint moduleIB64Len, uint moduleOB8Len, uint moduleOB16Len, uint moduleOB32Len, uint moduleOB64Len, uint configDataLength)
        {
            ModuleCount = moduleCount;
            SlotNum = slotNum;
            ModuleID = moduleID;
            ModuleUserName = moduleUserName;
            SubModuleCount = subModuleCount;
            SubSlotNum = subSlotNum;
            SubModuleID = subModuleID;
            SubModuleUserName = subModuleUserName;
            ModuleIB8Len = moduleIB8Len;
            ModuleIB16Len = moduleIB16Len;
            ModuleIB32Len = moduleIB32Len;
            ModuleIB64Len = moduleIB64Len;
            ModuleOB8Len = moduleOB8Len;
            ModuleOB16Len = moduleOB16Len;
            ModuleOB32Len = moduleOB32Len;
            ModuleOB64Len = moduleOB64Len;
            ConfigDataLength = configDataLength;

            // The slot-subslot suffix, e.g. 2-1, names the module in any message built from
            // PacketName.
            PacketName = " " + LanguageSetting.AIOStringInfo.WriteFunctionData + LanguageSetting.AIOStringInfo.Slot + SlotNum + "-" + SubSlotNum;
        }

        public override byte[] PayloadDatas
        {
            get
            {
                // Each uint becomes four bytes in the machine's byte order, and the name arrays
                // are copied as they are. With 32-byte names the payload is 3*4 + 32 + 3*4 + 32 +
                // 9*4 = 124 bytes. A null name array makes Concat throw ArgumentNullException when
                // this getter runs.
                return new byte[0]
                        .Concat(BitConverter.GetBytes(this.ModuleCount))
                        .Concat(BitConverter.GetBytes(this.SlotNum))
                        .Concat(BitConverter.GetBytes(this.ModuleID))
                        .Concat(this.ModuleUserName)
                        .Concat(BitConverter.GetBytes(this.SubModuleCount))
                        .Concat(BitConverter.GetBytes(this.SubSlotNum))
                        .Concat(BitConverter.GetBytes(this.SubModuleID))
                        .Concat(this.SubModuleUserName)
                        .Concat(BitConverter.GetBytes(this.ModuleIB8Len))
                        .Concat(BitConverter.GetBytes(this.ModuleIB16Len))
                        .Concat(BitConverter.GetBytes(this.ModuleIB32Len))
                        .Concat(BitConverter.GetBytes(this.ModuleIB64Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB8Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB16Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB32Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB64Len))
                        .Concat(BitConverter.GetBytes(this.ConfigDataLength))
                        .ToArray<byte>();
            }
        }

        public override byte Cmd
        {
            get
            {
                return 0x03;
            }
        }
    }
}
