/*
 * Builds the command 0x04 request. Its payload is only the module count, as four bytes in the
 * machine's byte order. FunctionWriteFinishResponse uses the same command code and checks that
 * this count comes back.
 */
using System;
using System.Linq;
using System.Text;

namespace BoxPconn.RequestsResponse
{
    public class FunctionWriteFinishRequest : AIODefRequest
    {
        public uint LoadDataLength = 4;
        public uint ModuleCount { get; set; }
        public FunctionWriteFinishRequest(uint moduleCount)
        {
            ModuleCount = moduleCount;
            PacketName = " " + LanguageSetting.AIOStringInfo.WriteFunctionDataFinish;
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
                return 0x04;
            }
        }
    }
}
