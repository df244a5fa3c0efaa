/*
 * Base for replies to command 0x0C. It checks the 20-byte outer header against the expected slot,
 * subslot, module ID and submodule ID. It then unpacks the inner layer: alarm code, echoed
 * subcommand, data length and data. The data is handed on by assigning the virtual Datas property,
 * so a derived class that overrides its setter receives the inner data and decodes it there.
 */
using System;
using System.Linq;
using GSDPro;

namespace BoxPconn.RequestsResponse
{
    public abstract class PassthroughResponse : AIODefResponse
    {
        public uint SlotNum;
        public uint SubSlotNum;
        public uint ModuleID;
        public uint SubModuleID;
        public abstract byte PCmd { get; }
        public virtual byte[] Datas { get; set; }

        public uint TDataLength
        {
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
            set
            {
                byte[] byLoadBytes = value;

                if (byLoadBytes.Length < 20)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.PassthroughLoadLayerLengthLow, byLoadBytes.Length, 20));

                // Only the byte at offset 0 is taken as the slot number, and the byte at 4 as the
                // subslot. The other three bytes of each field are not examined.
                uint nSlotNum = byLoadBytes[0];
                if (nSlotNum != SlotNum)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SlotNumNotMatch, SlotNum, nSlotNum));

                nSlotNum = byLoadBytes[4];
                if (nSlotNum != SubSlotNum)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SubSlotNumNotMatch, SubSlotNum, nSlotNum));

                uint nModuleID = BitConverter.ToUInt32(byLoadBytes, 8);
                if (nModuleID != ModuleID)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.ModuleIDNotMatch, "0x" + ModuleID.ToString("X8"), "0x" + nModuleID.ToString("X8")));

                uint nSubModuleID = BitConverter.ToUInt32(byLoadBytes, 12);
                if (nSubModuleID != SubModuleID)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SubModuleIDNotMatch, SubModuleID.ToString("X8"), nSubModuleID.ToString("X8")));

                uint nLayerLength = BitConverter.ToUInt32(byLoadBytes, 16);
                if (nLayerLength > 0)
                {
                    byte[] byPassthroughLoad = byLoadBytes.Skip(20).Take((int)nLayerLength).ToArray();
                    // Take returns fewer bytes when the payload is shorter than the stated layer
                    // length. This check therefore catches a truncated reply, e.g. a layer length
                    // of 40 with only 30 bytes present.
                    if (byPassthroughLoad.Length != nLayerLength)
                        throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.PassthroughLoadLengthNotMatch, nLayerLength, byPassthroughLoad.Length));

                    // The inner layout is alarm code at 0, subcommand at 4, data length at 8 and
                    // data from 12. A layer shorter than 5 bytes makes these reads throw from
                    // BitConverter or the indexer rather than with a localized message.
                    this.AlarmCode = BitConverter.ToUInt32(byPassthroughLoad, 0);
                    if (AlarmCode != 0)
                    {
                        string strErrCode = "0x" + AlarmCode.ToString("X8");
                        throw new Exception(PacketName + LanguageSetting.AIOStringInfo.PassthroughDataLayerErrorCode + PubFile._iSo15745Profile.GetErrorTextByErrorTypeUInt(AlarmCode, strErrCode));
                    }
                    // ValidPCommand is virtual, so a derived reply can accept other subcommand
                    // values. By default only PCmd matches.
                    if (!ValidPCommand(byPassthroughLoad[4]))
                        throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.PassthroughDataLayerCMDInconsistent, PCmd.ToString("X2"), byPassthroughLoad[4].ToString("X2")));
                    // A layer of fewer than 12 bytes is treated as carrying no data, and Datas is
                    // left unassigned.
                    uint nDataLength = byPassthroughLoad.Length >= 12 ? BitConverter.ToUInt32(byPassthroughLoad, 8) : 0;
                    if (nDataLength > 0)
                    {
                        // Take does not throw if fewer than nDataLength bytes remain, so a derived
                        // Datas setter has to check the length itself.
                        Datas = byPassthroughLoad.Skip(12).Take((int)nDataLength).ToArray();
                    }
                }
            }
        }

        public PassthroughResponse(uint slotNum, uint subSlotNum, uint moduleID, uint subModuleID)
        {
            SlotNum = slotNum;
            SubSlotNum = subSlotNum;
            ModuleID = moduleID;
            SubModuleID = subModuleID;
        }

        /// <summary>
        /// 报警代码
        /// </summary>
        public uint AlarmCode { get; set; }//指令输出结果 
        protected virtual bool ValidPCommand(byte vCmd)
        {
            if (PCmd == vCmd)
                return true;
            return false;
        }
    }
}
