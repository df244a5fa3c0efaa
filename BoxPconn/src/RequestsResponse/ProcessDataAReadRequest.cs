/*
 * Passthrough request with subcommand 0x03 that asks one module and submodule for its output data
 * A. It describes the output block sizes for each element width. Datas is always rebuilt from the
 * fields, so assigning Datas has no effect on what is sent.
 */
using System;
using System.Linq;
using System.Text;

namespace BoxPconn.RequestsResponse
{
    public class ProcessDataAReadRequest : PassthroughRequest
    {
        public uint ModuleOB8Len;                   //模块OB8Len
        public uint ModuleOB16Len;                  //模块OB16Len
        public uint ModuleOB32Len;                  //模块OB32Len
        public uint ModuleOB64Len;                  //模块OB64Len

        public override byte PCmd
        {
            get { return 0x03; }
        }
        public override byte[] Datas
        {
            get
            {
                // The data is 32 bytes: the slot, subslot, module ID and submodule ID repeated
                // inside the layer, then the four output lengths. Wrapped by the base, this gives
                // a layer length of 40 and a 60-byte payload.
                return new byte[0]
                        .Concat(BitConverter.GetBytes(this.SlotNum))
                        .Concat(BitConverter.GetBytes(this.SubSlotNum))
                        .Concat(BitConverter.GetBytes(this.ModuleID))
                        .Concat(BitConverter.GetBytes(this.SubModuleID))
                        .Concat(BitConverter.GetBytes(this.ModuleOB8Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB16Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB32Len))
                        .Concat(BitConverter.GetBytes(this.ModuleOB64Len))
                        .ToArray<byte>();
            }
        }

        public ProcessDataAReadRequest(uint slotNum, uint subSlotNum, uint moduleID, uint subModuleID, uint moduleOB8Len, uint moduleOB16Len, uint moduleOB32Len, uint moduleOB64Len)
            : base(slotNum, subSlotNum, moduleID, subModuleID)
        {
            // The base constructor has already stored these four values; assigning them again
            // leaves them unchanged.
            this.SlotNum = slotNum;
            this.SubSlotNum = subSlotNum;
            this.ModuleID = moduleID;
            this.SubModuleID = subModuleID;
            ModuleOB8Len = moduleOB8Len;
            ModuleOB16Len = moduleOB16Len;
            ModuleOB32Len = moduleOB32Len;
            ModuleOB64Len = moduleOB64Len;

            PacketName = " " + LanguageSetting.AIOStringInfo.ReadProcessDataA + LanguageSetting.AIOStringInfo.Slot + this.SlotNum + "-" + this.SubSlotNum;
        }
    }
}
