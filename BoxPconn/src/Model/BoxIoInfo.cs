/*
 * Holds what is known about the module in one slot: its slot number, ID, name, hardware and
 * software identification, and input and output data lengths. The caller sets the values, and
 * nothing here checks them.
 */
using System;

namespace BoxPconn.Model
{
    public class BoxIoInfo
    {
        public Byte SlotNum
        {
            get;
            set;
        }
        public UInt32 ModuleId
        {
            get;
            set;
        }
        /// <summary>
        /// Plain public fields, unlike the surrounding auto-properties.
        /// </summary>
        public UInt16 ModulePrmLen;
        public UInt16 ModuleState;
        public String DeviceName
        {
            get;
            set;
        }
        public String HardwareNum
        {
            get;
            set;
        }
        public String HardwareVersion
        {
            get;
            set;
        }
        public String SoftwareVersion
        {
            get;
            set;
        }
        public String SoftwareDate
        {
            get;
            set;
        }
        public UInt16 ModuleDiLen
        {
            get;
            set;
        }
        public UInt16 ModuleAiLen
        {
            get;
            set;
        }
        public UInt16 ModuleDoLen
        {
            get;
            set;
        }
        public UInt16 ModuleAoLen
        {
            get;
            set;
        }
    }
}
