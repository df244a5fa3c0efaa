/*
 * Parses and checks the device's reply to command 0x04. The reply is a 16-byte payload holding the
 * echoed module count, a result code, and two more words that appear only in the error text. A
 * mismatch or a non-zero result throws an exception whose message starts with PacketName. The
 * setter returns nothing, so finishing it without an exception means success.
 */
using System;

using System.Linq;
using GSDPro;

namespace BoxPconn.RequestsResponse
{
    public class FunctionWriteFinishResponse : AIODefResponse
    {
        /// <summary>
        /// 模块个数
        /// </summary>
        public uint ModuleCount { get; set; }

        /// <summary>
        /// 功能指令反馈码
        /// </summary>
        public uint FunctionResult { get; set; }

        public FunctionWriteFinishResponse(uint moduleCount)
        {
            ModuleCount = moduleCount;
            PacketName = " " + LanguageSetting.AIOStringInfo.WriteFunctionDataFinish;
        }

        public override byte[] PayloadDatas
        {
            set
            {
                byte[] byLoadBytes = value;
                if (byLoadBytes.Length != 16)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.LoadLengthNotMatch, 16, byLoadBytes.Length));

                uint nModuleCount = BitConverter.ToUInt32(byLoadBytes, 0);          //模块个数 4 Bytes
                // The count given to the constructor must come back unchanged. For example,
                // sending 3 and reading 2 throws before the result code is looked at.
                if (nModuleCount != ModuleCount)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.ModuleCountNotMatch, ModuleCount, nModuleCount));

                FunctionResult = BitConverter.ToUInt32(byLoadBytes, 4);             //功能指令反馈码 4 Bytes
                if (FunctionResult != 0)
                {
                    string strErrCode = "0x" + FunctionResult.ToString("X8");
                    // Bytes 8 and 12 are shown as slot-subslot, e.g. 2-1, after the error text.
                    // The code and its hex form, such as 0x0000001A, are both handed to the
                    // profile lookup.
                    throw new Exception(PacketName + LanguageSetting.AIOStringInfo.ApplicationLayerErrorCode + PubFile._iSo15745Profile.GetErrorTextByErrorTypeUInt(FunctionResult, strErrCode) + LanguageSetting.AIOStringInfo.Slot + BitConverter.ToUInt32(byLoadBytes, 8) + "-" + BitConverter.ToUInt32(byLoadBytes, 12));
                }
            }
        }

        public override byte Cmd
        {
            get
            {
                return 0x04;
            }
        }
    }
}
