/*
 * Parses the 4-byte reply to command 0x0D into ModuleMAXCount, the largest number of config data
 * entries the device reports it can accept.
 */
using System;

using System.Linq;

namespace BoxPconn.RequestsResponse
{
    public class FunctionWriteStarResponse : AIODefResponse
    {
        public uint ModuleMAXCount { get; set; }//最多可写入config数据个数
        public override byte Cmd
        {
            get
            {
                return 0x0D;
            }
        }

        public FunctionWriteStarResponse(uint moduleCount)
        {
            PacketName = " " + LanguageSetting.AIOStringInfo.WriteFunctionDataStart;
        }

        public override byte[] PayloadDatas
        {
            set
            {
                byte[] byLoadBytes = value;
                // Any other length, e.g. 8, throws before ModuleMAXCount is touched. The property
                // then keeps its previous value, which is 0 on a new object.
                if (byLoadBytes.Length != 4)
                    throw new Exception(PacketName + string.Format(LanguageSetting.AIOStringInfo.LoadLengthNotMatch, 4, byLoadBytes.Length));

                ModuleMAXCount = BitConverter.ToUInt32(byLoadBytes, 0);            //可写入config数据个数 4 Bytes
            }
        }
    }
}
