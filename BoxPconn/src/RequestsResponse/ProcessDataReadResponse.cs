/*
 * Parses the reply to the process-data read command (0x08) for one slot and subslot. The
 * constructor stores the expected identity and the module's input and output lengths for each
 * element size. It also precomputes padded lengths for the 8-bit and 16-bit blocks. Assigning
 * PayloadDatas checks the total length and the echoed slot, subslot, module and submodule IDs, and
 * throws on a nonzero alarm code. It then copies the unpadded input bytes into Input and the
 * output bytes into Output.
 */
using System;
using System.Linq;
using LanguageSetting;

namespace BoxPconn.RequestsResponse
{
    /// <summary>
    /// 读取过程数据响应
    /// </summary>
    public class ProcessDataReadResponse : AIODefResponse
    {
        /// <summary>
        /// Expected identity, compared against the reply header.
        /// </summary>
        public UInt32 SlotNum;
        public UInt32 SubSlotNum;
        public UInt32 ModuleID;
        public UInt32 SubModuleID;

        /// <summary>
        /// 输入数据
        /// </summary>
        public Byte[] Input
        {
            get;
            set;
        } = new Byte[0];

        /// <summary>
        /// 输出数据
        /// </summary>
        public Byte[] Output
        {
            get;
            set;
        } = new Byte[0];

        /// <summary>
        /// 读取过程数据命令
        /// </summary>
        public override Byte Cmd
        {
            get { return 0x08; }
        }

        public ProcessDataReadResponse(UInt32 slotNum, UInt32 subSlotNum, UInt32 moduleID, UInt32 subModuleID, UInt32 moduleIB8Len, UInt32 moduleIB16Len, UInt32 moduleIB32Len, UInt32 moduleIB64Len, UInt32 moduleOB8Len, UInt32 moduleOB16Len, UInt32 moduleOB32Len, UInt32 moduleOB64Len)
        {
            this.SlotNum = slotNum;
            this.SubSlotNum = subSlotNum;
            this.ModuleID = moduleID;
            this.SubModuleID = subModuleID;
            //IB8实际4字节对齐长度 2016-10-26
            this.ModuleIB8Len = moduleIB8Len;
            // Byte count of the 8-bit inputs rounded up to a multiple of 4: 5 gives 8, 8 stays 8
            // and 0 stays 0.
            if (this.ModuleIB8Len % 4 == 0)
            {
                ModuleIB8LenTo4 = this.ModuleIB8Len;
            }
            else
            {
                this.ModuleIB8LenTo4 = this.ModuleIB8Len + (4 - this.ModuleIB8Len % 4);
            }

            //OB8实际4字节对齐长度 2016-10-26
            this.ModuleOB8Len = moduleOB8Len;
            if (this.ModuleOB8Len % 4 == 0)
            {
                ModuleOB8LenTo4 = this.ModuleOB8Len;
            }
            else
            {
                this.ModuleOB8LenTo4 = this.ModuleOB8Len + (4 - this.ModuleOB8Len % 4);
            }

            //IB16
            this.ModuleIB16Len = moduleIB16Len;

            // 16-bit counts are rounded up to an even number of elements, so each block spans a
            // multiple of 4 bytes: 3 words become 4 and take 8 bytes.
            if (this.ModuleIB16Len % 2 == 0)
            {
                this.ModuleIB16LenTo4 = this.ModuleIB16Len;
            }
            else
            {
                this.ModuleIB16LenTo4 = this.ModuleIB16Len + 1;
            }

            this.ModuleOB16Len = moduleOB16Len;
            if (this.ModuleOB16Len % 2 == 0)
            {
                this.ModuleOB16LenTo4 = this.ModuleOB16Len;
            }
            else
            {
                this.ModuleOB16LenTo4 = this.ModuleOB16Len + 1;
            }

            //IB32
            this.ModuleIB32Len = moduleIB32Len;
            //OB32
            this.ModuleOB32Len = moduleOB32Len;
            //IB64
            this.ModuleIB64Len = moduleIB64Len;
            //OB64
            this.ModuleOB64Len = moduleOB64Len;
            // The name starts with a space and is prefixed to every error message the setter
            // throws.
            this.PacketName = " " + AIOStringInfo.ReadProcessData + AIOStringInfo.Slot + this.SlotNum.ToString() + "-" + this.SubSlotNum.ToString();
        }

        /// <summary>
        /// AI32长度
        /// </summary>
        public UInt32 ModuleIB32Len;
        /// <summary>
        /// AO32长度
        /// </summary>
        public UInt32 ModuleOB32Len;
        /// <summary>
        /// AI64长度
        /// </summary>
        public UInt32 ModuleIB64Len;
        /// <summary>
        /// AO64长度
        /// </summary>
        public UInt32 ModuleOB64Len;
        /// <summary>
        /// DI8长度
        /// </summary>
        public UInt32 ModuleIB8Len;
        /// <summary>
        /// DI16长度
        /// </summary>
        public UInt32 ModuleIB16Len;

        /// <summary>
        /// DO8长度
        /// </summary>
        public UInt32 ModuleOB8Len;
        /// <summary>
        /// DO16长度
        /// </summary>
        public UInt32 ModuleOB16Len;

        /// <summary>
        /// These padded lengths only locate blocks in the reply; the bytes copied out use the
        /// unpadded lengths.
        /// </summary>
        private UInt32 ModuleIB8LenTo4;
        private UInt32 ModuleIB16LenTo4;
        private UInt32 ModuleOB8LenTo4;
        private UInt32 ModuleOB16LenTo4;

        /// <summary>
        /// 过程数据
        /// </summary>
        public override Byte[] PayloadDatas
        {
            set
            {
                Byte[] datas = value;

                // The expected size is a 52-byte header plus each block at its padded size.
                // Example: IB8 5, IB16 3, IB32 1, OB8 2, OB64 1 and the rest 0 give 52 + 8 + 4 +
                // (4 + 0) * 2 + 1 * 4 + 1 * 8 = 84.
                UInt32 length = 52 + ModuleIB8LenTo4 + ModuleOB8LenTo4 + (ModuleIB16LenTo4 + ModuleOB16LenTo4) * 2 + (ModuleIB32Len + ModuleOB32Len) * 4 + (ModuleIB64Len + ModuleOB64Len) * 8;
                // A null payload throws from Count before any other check.
                if (datas.Count() != length)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.LoadLengthNotMatch, length.ToString(), datas.Count().ToString()));
                }

                // Slot and subslot are each compared as one byte, at offsets 0 and 4. Module and
                // submodule IDs are 4-byte values at offsets 8 and 12, in BitConverter's host byte
                // order.
                if (datas[0] != this.SlotNum)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.SlotNumNotMatch, this.SlotNum.ToString(), datas[0].ToString()));
                }

                if (datas[4] != this.SubSlotNum)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.SubSlotNumNotMatch, this.SubSlotNum.ToString(), datas[4].ToString()));
                }

                if (BitConverter.ToUInt32(datas, 8) != this.ModuleID)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.ModuleIDNotMatch, "0x" + this.ModuleID.ToString("X8"), "0x" + BitConverter.ToUInt32(datas, 8).ToString("X8")));
                }

                if (BitConverter.ToUInt32(datas, 12) != this.SubModuleID)
                {
                    throw new Exception(this.PacketName + String.Format(AIOStringInfo.SubModuleIDNotMatch, this.SubModuleID.ToString("X8"), BitConverter.ToUInt32(datas, 12).ToString("X8")));
                }

                // Header bytes 20 to 51 are skipped. A nonzero alarm code is stored in AlarmCode
                // before the throw, so the caller can still read it.
                this.AlarmCode = BitConverter.ToUInt32(datas, 16);
                if (this.AlarmCode > 0)
                {
                    throw new Exception(this.PacketName + AIOStringInfo.ModuleAlarmCode + " 0x" + this.AlarmCode.ToString("X8"));
                }

                // In the 84-byte example, IB8 takes bytes 52 to 56 and i moves to 60. IB16 takes 6
                // bytes at 60 and i moves to 68. The IB32 word at 68 ends the inputs, so Input
                // holds 15 bytes and i is 72.
                int i = 52;
                if (ModuleIB8Len > 0)
                {
                    this.Input = datas.Skip(i).Take((int)this.ModuleIB8Len).ToArray();
                }

                i += (int)this.ModuleIB8LenTo4;

                if (ModuleIB16Len > 0)
                {
                    this.Input = this.Input.Concat(datas.Skip(i).Take((int)this.ModuleIB16Len * 2)).ToArray();
                }
                i += (int)this.ModuleIB16LenTo4 * 2;

                // The 32-bit and 64-bit blocks need no padding, so both are taken in one run.
                this.Input = this.Input.Concat(datas.Skip(i).Take((int)this.ModuleIB32Len * 4 + (int)this.ModuleIB64Len * 8)).ToArray();
                i += (int)this.ModuleIB32Len * 4 + (int)this.ModuleIB64Len * 8;

                // Outputs follow the inputs in the same layout. In the example, OB8 takes bytes 72
                // and 73 and i moves to 76, OB16 is empty, and the OB64 block takes bytes 76 to
                // 83, so Output holds 10 bytes.
                if (ModuleOB8Len > 0)
                {
                    this.Output = datas.Skip(i).Take((int)this.ModuleOB8Len).ToArray();
                }
                i += (int)this.ModuleOB8LenTo4;

                if (ModuleOB16Len > 0)
                {
                    this.Output = this.Output.Concat(datas.Skip(i).Take((int)this.ModuleOB16Len * 2)).ToArray();
                }
                i += (int)this.ModuleOB16LenTo4 * 2;

                this.Output = this.Output.Concat(datas.Skip(i).Take((int)this.ModuleOB32Len * 4 + (int)this.ModuleOB64Len * 8)).ToArray();
            }
        }

        /// <summary>
        /// 模块状态
        /// </summary>
        public UInt32 AlarmCode
        {
            get;
            set;
        }
    }
}
