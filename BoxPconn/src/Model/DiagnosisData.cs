/*
 * Wraps a raw diagnosis byte array; nothing here parses it.
 */
using System;

namespace BoxPconn.Model
{
    public class DiagnosisData
    {
        public Byte[] Datas
        {
            get;
            set;
        }
    }
}
