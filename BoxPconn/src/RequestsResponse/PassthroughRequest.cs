/*
 * Base for requests sent under command 0x0C that wrap a subcommand (PCmd) and its data for one
 * module and submodule. Derived classes supply PCmd and may override Datas. Each time PayloadDatas
 * is built, it reads Datas through TDataLength.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BoxPconn.RequestsResponse
{
    public abstract class PassthroughRequest : AIODefRequest
    {
        public uint SlotNum;
        public uint SubSlotNum;
        public uint ModuleID;
        public uint SubModuleID;
        public abstract byte PCmd { get; }
        public virtual byte[] Datas { get; set; }

        public uint TDataLength
        {
            // Null Datas counts as zero, so the layer is sent with only its 8-byte header.
            get { return Datas == null ? 0 : (uint)Datas.Length; }
        }

        public override byte Cmd
        {
            get
            {
                return 0x0C;
            }
        }

        public override byte[] PayloadDatas
        {
            get
            {
                IEnumerable<byte> byLoad = new byte[0];
                byLoad = byLoad.Concat(BitConverter.GetBytes(SlotNum));
                byLoad = byLoad.Concat(BitConverter.GetBytes(SubSlotNum));
                
                byLoad = byLoad.Concat(BitConverter.GetBytes(ModuleID));
                byLoad = byLoad.Concat(BitConverter.GetBytes(SubModuleID));

                // The layer length covers the 4-byte subcommand word, the 4-byte data length and
                // the data. With 32 data bytes it is 40, and the whole payload is 20 + 40 = 60
                // bytes.
                byLoad = byLoad.Concat(BitConverter.GetBytes(8 + TDataLength));

                byLoad = byLoad.Concat(new byte[] { PCmd, 0x00, 0x00, 0x00 });
                byLoad = byLoad.Concat(BitConverter.GetBytes(TDataLength));
                if (TDataLength != 0)
                {
                    byLoad = byLoad.Concat(Datas);
                }
                return byLoad.ToArray();
            }
        }

        public PassthroughRequest(uint slotNum, uint subSlotNum, uint moduleID, uint subModuleID)
        {
            SlotNum = slotNum;
            SubSlotNum = subSlotNum;
            ModuleID = moduleID;
            SubModuleID = subModuleID;
        }
    }
}
