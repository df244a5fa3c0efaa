/*
 * Decodes the reply to the 0x03 passthrough read into OutputA. The base PayloadDatas setter checks
 * the outer header and assigns the inner data to Datas, which runs this class's setter. That
 * setter checks the start of a 36-byte header and the expected total length. It then copies each
 * output block, skipping the padding the constructor computed. Only the setter is overridden, so
 * reading Datas back does not return these bytes.
 */
using System;
using System.Linq;

namespace BoxPconn.RequestsResponse
{
    public class ProcessDataAReadResponse : PassthroughResponse
    {
        public uint ModuleOB8Len;                                       //模块OB8Len
        public uint ModuleOB16Len;                                      //模块OB16Len
        public uint ModuleOB32Len;                                      //模块OB32Len
        public uint ModuleOB64Len;                                      //模块OB64Len      

        /// <summary>
        /// Byte counts rounded up for padding: 8-bit data to a multiple of 4 bytes, 16-bit entries
        /// to an even count.
        /// </summary>
        private uint ModuleOB8LenTo4;                                   //模块OB8Len转换为4的倍数
        private uint ModuleOB16LenTo4;                                  //模块OB16Len转换为4的倍数

        public byte[] OutputA { get; set; } = new byte[0];              //OutputA数据

        public override byte PCmd
        {
            get
            {
                return 0x03;
            }
        }
        public override byte[] Datas
        {
            set
            {
                byte[] datas = value;
                // Expected size, e.g. for OB8 5, OB16 3, OB32 1 and OB64 0: 36 + 8 + 4*2 + 4 + 0 =
                // 60 bytes.
                uint ucDataLen = 9 * 0x04 + ModuleOB8LenTo4 + ModuleOB16LenTo4 * 0x02 + ModuleOB32Len * 0x04 + ModuleOB64Len * 0x08;
                if (datas.Length != ucDataLen)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.LoadLengthNotMatch, ucDataLen, datas.Length));

                // As in the base class, only the low byte of the slot and subslot fields is
                // compared.
                uint nSlotNum = datas[0];
                if (nSlotNum != SlotNum)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SlotNumNotMatch, SlotNum, nSlotNum));

                nSlotNum = datas[4];
                if (nSlotNum != SubSlotNum)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SubSlotNumNotMatch, SubSlotNum, nSlotNum));

                uint nModuleID = BitConverter.ToUInt32(datas, 8);
                if (nModuleID != ModuleID)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.ModuleIDNotMatch, "0x" + ModuleID.ToString("X8"), "0x" + nModuleID.ToString("X8")));

                uint nSubModuleID = BitConverter.ToUInt32(datas, 12);
                if (nSubModuleID != SubModuleID)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SubModuleIDNotMatch, SubModuleID.ToString("X8"), nSubModuleID.ToString("X8")));

                // Header words at offsets 20 to 35 are not read. A non-zero alarm stops decoding,
                // and OutputA keeps its previous contents.
                AlarmCode = BitConverter.ToUInt32(datas, 16);
                if (AlarmCode > 0)
                    throw new Exception(PacketName + LanguageSetting.AIOStringInfo.ModuleAlarmCode + " 0x" + AlarmCode.ToString("X8"));

                int nBeginIPosition = 4 * 0x09;
                //取出 OutputA
                if (ModuleOB8Len > 0)
                    OutputA = datas.Skip(nBeginIPosition).Take((int)ModuleOB8Len).ToArray<byte>();

                // With the example above, the copy takes 5 bytes from offset 36, then 6 bytes from
                // 44, then 4 bytes from 52. This gives a 15-byte OutputA with the padding left
                // out.
                nBeginIPosition += (int)ModuleOB8LenTo4;
                if (ModuleOB16Len > 0)
                    OutputA = OutputA.Concat(datas.Skip(nBeginIPosition).Take((int)(ModuleOB16Len * 0x02)).ToArray<byte>()).ToArray<byte>();

                nBeginIPosition += (int)(ModuleOB16LenTo4 * 0x02);
                // 32-bit and 64-bit blocks need no padding, so they are taken as one run. When
                // ModuleOB8Len is 0, OutputA is not reset first. Later blocks are appended to its
                // current value, which is empty on a new object.
                OutputA = OutputA.Concat(datas.Skip(nBeginIPosition).Take((int)(ModuleOB32Len * 0x04 + ModuleOB64Len * 0x08)).ToArray<byte>()).ToArray<byte>();
            }
        }

        public ProcessDataAReadResponse(uint slotNum, uint subSlotNum, uint moduleID, uint subModuleID, uint moduleOB8Len, uint moduleOB16Len, uint moduleOB32Len, uint moduleOB64Len)
            : base(slotNum, subSlotNum, moduleID, subModuleID)
        {
            this.SlotNum = slotNum;
            this.SubSlotNum = subSlotNum;
            this.ModuleID = moduleID;
            this.SubModuleID = subModuleID;

            ModuleOB8Len = moduleOB8Len;
            ModuleOB16Len = moduleOB16Len;
            ModuleOB32Len = moduleOB32Len;
            ModuleOB64Len = moduleOB64Len;
            // An OB8 of 5 gives 5 + (4 - 1) = 8; an OB8 of 8 stays 8.
            if (ModuleOB8Len % 0x04 == 0)
                ModuleOB8LenTo4 = ModuleOB8Len;
            else
                ModuleOB8LenTo4 = ModuleOB8Len + (0x04 - ModuleOB8Len % 0x04);

            // An odd 16-bit count such as 3 becomes 4 entries, which the setter multiplies by two
            // to get 8 bytes.
            if (ModuleOB16Len % 0x02 == 0)
                ModuleOB16LenTo4 = ModuleOB16Len;
            else
                ModuleOB16LenTo4 = ModuleOB16Len + 0x01;

            PacketName = " " + LanguageSetting.AIOStringInfo.ReadProcessDataA + LanguageSetting.AIOStringInfo.Slot + this.SlotNum + "-" + this.SubSlotNum;
        }
    }
}
