/*
 * Builds the command 0x08 request that names one module and submodule. It gives the module's input
 * and output block lengths for 8-, 16-, 32- and 64-bit elements. Unlike ProcessDataAReadRequest,
 * it is sent as its own command rather than through the 0x0C passthrough wrapper. The constructor
 * stores the values and sets PacketName from slot and subslot. PayloadDatas serializes them each
 * time it is read.
 */
using System;

using System.Linq;
using System.Text;

namespace BoxPconn.RequestsResponse
{
    public class ProcessDataReadRequest : AIODefRequest
    {
        public uint SlotNum;                                                //模块 Slot
        public uint SubSlotNum;                                             //sub slot
        public uint ModuleID;                                               //模块的名称
        public uint SubModuleID;                                            //子模块的名称
        /// <summary>
        /// Input lengths come before output lengths on the wire. ProcessDataAReadRequest, by
        /// contrast, sends output lengths only.
        /// </summary>
        public uint ModuleIB8Len;                                           //模块IB8Len
        public uint ModuleIB16Len;                                          //模块IB16Len
        public uint ModuleIB32Len;                                          //模块IB32Len
        public uint ModuleIB64Len;                                          //模块IB64Len
        public uint ModuleOB8Len;                                           //模块OB8Len
        public uint ModuleOB16Len;                                          //模块OB16Len
        public uint ModuleOB32Len;                                          //模块OB32Len
        public uint ModuleOB64Len;                                          //模块OB64Len
        public override byte Cmd
        {
            get
            {
                return 0x08;
            }
        }
        public override byte[] PayloadDatas
        {
            get
            {
                // Twelve uints in declaration order, each four bytes in the machine's byte order,
                // make a fixed 48-byte payload. The order is slot, subslot, module ID, submodule
                // ID, the four input lengths, then the four output lengths. For example, slot 2
                // becomes 02 00 00 00 on a little-endian machine.
                return new byte[0]
                        .Concat(BitConverter.GetBytes(this.SlotNum))
                        .Concat(BitConverter.GetBytes(this.SubSlotNum))
                        .Concat(BitConverter.GetBytes(this.ModuleID))
                        .Concat(BitConverter.GetBytes(this.SubModuleID))
                        .Concat(BitConverter.GetBytes(this.ModuleIB8Len))
                        .Concat(BitConverter.GetBytes(this.ModuleIB16Len))
                        .Concat(BitConverter.GetBytes(this.ModuleIB32Len))
                        .Concat(BitConverter.GetBytes(this.ModuleIB64Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB8Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB16Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB32Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB64Len))
                        .ToArray<byte>();
            }
        }

        public ProcessDataReadRequest(uint slotNum, uint subSlotNum, uint moduleID, uint subModuleID, uint moduleIB8Len, uint moduleIB16Len, uint moduleIB32Len, uint moduleIB64Len,
            uint moduleOB8Len, uint moduleOB16Len, uint moduleOB32Len, uint moduleOB64Len)
        {
            SlotNum = slotNum;
            SubSlotNum = subSlotNum;
            ModuleID = moduleID;
            SubModuleID = subModuleID;
            ModuleIB8Len = moduleIB8Len;
            ModuleIB16Len = moduleIB16Len;
            ModuleIB32Len = moduleIB32Len;
            ModuleIB64Len = moduleIB64Len;
            ModuleOB8Len = moduleOB8Len;
            ModuleOB16Len = moduleOB16Len;
            ModuleOB32Len = moduleOB32Len;
            ModuleOB64Len = moduleOB64Len;

            // The slot-subslot suffix, e.g. 2-1 for slot 2 and subslot 1, identifies the module in
            // any text built from PacketName.
            PacketName = " " + LanguageSetting.AIOStringInfo.ReadProcessData + LanguageSetting.AIOStringInfo.Slot + SlotNum + "-" + SubSlotNum;
        }
    }
}
