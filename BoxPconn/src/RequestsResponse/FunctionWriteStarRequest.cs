/*
 * Builds the command 0x0D request. Its payload is only the module count, as four bytes in the
 * machine's byte order. FunctionWriteStarResponse answers with how many config entries the device
 * can take.
 */
using System;
using System.Linq;
using System.Text;

namespace BoxPconn.RequestsResponse
{
    public class FunctionWriteStarRequest : AIODefRequest
    {
        /// <summary>
        /// 模块个数
        /// </summary>
        public uint ModuleCount { get; set; }
        public FunctionWriteStarRequest(uint moduleCount)
        {
            ModuleCount = moduleCount;
            PacketName = " " + LanguageSetting.AIOStringInfo.WriteFunctionDataStart;
        }

        public override byte[] PayloadDatas
        {
            get
            {
                return BitConverter.GetBytes(this.ModuleCount);
            }
        }

        public override byte Cmd
        {
            get
            {
                return 0x0D;
            }
        }
    }
}
