/*
 * Holds raw process-data byte arrays for inputs, outputs and OutputDatasA, stored as given without
 * checks.
 */
using System;

namespace BoxPconn.Model
{
    public class ProcessData
    {
        public Byte[] InputDatas
        {
            get;
            set;
        }
        public Byte[] OutputDatas
        {
            get;
            set;
        }
        public Byte[] OutputDatasA
        {
            get;
            set;
        }
    }
}
