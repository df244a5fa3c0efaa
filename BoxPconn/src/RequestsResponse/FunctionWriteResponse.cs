/*
 * Checks the device's reply to command 0x03 against the slot, module ID, subslot and submodule ID
 * the caller expected. The 28-byte payload is checked field by field in order. The first mismatch
 * or non-zero result code throws, with PacketName at the start of the message. Nothing is
 * returned, so finishing the setter means both the module and the submodule reported success.
 */
using System;

using System.Linq;
using GSDPro;

namespace BoxPconn.RequestsResponse
{
    public class FunctionWriteResponse : AIODefResponse
    {
        /// <summary>
        /// Compared with the 4-byte value at offset 0 of the reply.
        /// </summary>
        public uint SlotNum;                        //SlotNum  固定值：需保持与请求指令一致
        public uint ModuleID;                       //模块名称
        public uint SubModuleCount;                 //Sub slot 个数
        public uint SubSlotNum;                     //Sub slot SlotNum   固定值：需保持与请求指令一致
        public uint SubModuleID;                    //Sub slot 模块名称
        public uint ModuleFunctionResult;           //临时值
        public uint SubModuleFunctionResult;        //临时值

        public FunctionWriteResponse(uint slotNum, uint moduleID, uint subModuleCount, uint subSlotNum, uint subModuleID)
        {
            SlotNum = slotNum;
            ModuleID = moduleID;
            SubModuleCount = subModuleCount;
            SubSlotNum = subSlotNum;
            SubModuleID = subModuleID;

            PacketName = " " + LanguageSetting.AIOStringInfo.WriteFunctionData + LanguageSetting.AIOStringInfo.Slot + SlotNum + "-" + SubSlotNum;
        }

        public override byte Cmd
        {
            get
            {
                return 0x03;
            }
        }

        public override byte[] PayloadDatas
        {
            set
            {
                byte[] byLoadBytes = value;
                // The layout is fixed: slot at 0, module ID at 4, module result at 8, subslot at
                // 16, submodule ID at 20 and submodule result at 24. Bytes 12 to 15 are not read,
                // and SubModuleCount is never compared.
                if (byLoadBytes.Length != 28)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.LoadLengthNotMatch, 28, byLoadBytes.Length));

                uint nSlotNum = BitConverter.ToUInt32(byLoadBytes, 0);          //Slot 4 Bytes
                if (nSlotNum != SlotNum)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SlotNumNotMatch, SlotNum, nSlotNum));

                uint nModuleID = BitConverter.ToUInt32(byLoadBytes, 4);              //模块 4 Bytes
                if (nModuleID != ModuleID)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.ModuleIDNotMatch, ModuleID, nModuleID));

                uint nModuleFunctionResult = BitConverter.ToUInt32(byLoadBytes, 8);   //模块通讯结果(0表示通讯正常) 4 Bytes
                // A module error stops parsing, so the submodule fields after it are not checked.
                // The code is passed to the profile lookup together with its hex text, e.g.
                // 0x00000005.
                if (nModuleFunctionResult != 0)
                {
                    string strErrCode = "0x" + nModuleFunctionResult.ToString("X8");
                    throw new Exception(PacketName + LanguageSetting.AIOStringInfo.ModuleFunctionError + PubFile._iSo15745Profile.GetErrorTextByErrorTypeUInt(nModuleFunctionResult, strErrCode));
                }

                // The local is reused for the subslot read from offset 16.
                nSlotNum = BitConverter.ToUInt32(byLoadBytes, 16);               //Sub slot号 4 Bytes
                if (nSlotNum != SubSlotNum)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SubSlotNumNotMatch, SubSlotNum, nSlotNum));

                uint nSubModuleID = BitConverter.ToUInt32(byLoadBytes, 20);               //SubmoduleID 4 Bytes
                if (nSubModuleID != SubModuleID)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.SubModuleIDNotMatch, SubModuleID, nSubModuleID));

                // This is reached only when every earlier field matched. Zero means the submodule
                // reported no error.
                uint nSubModuleFunctionResult = BitConverter.ToUInt32(byLoadBytes, 24);   //子模块通讯结果(0表示通讯正常) 4 Bytes
                if (nSubModuleFunctionResult != 0)
                {
                    string strErrCode = "0x" + nSubModuleFunctionResult.ToString("X8");
                    throw new Exception(PacketName + LanguageSetting.AIOStringInfo.SubModuleFunctionError + PubFile._iSo15745Profile.GetErrorTextByErrorTypeUInt(nSubModuleFunctionResult, strErrCode));
                }
            }
        }
    }
}
