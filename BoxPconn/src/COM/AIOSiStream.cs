using System;
using System.IO;

namespace BoxPconn.COM
{
    /// <summary>
    /// In-memory IAIOStream with no device behind it. ReadSync only ever sees the empty
    /// MemoryStream.
    /// </summary>
    public class AIOSiStream : IAIOStream, IDisposable
    {
        private MemoryStream ss;
        public AIOSiStream()
        {
            this.ss = new MemoryStream();
        }

        public void Close()
        {
            this.ss.Close();
            this.isOpen = false;
            Console.WriteLine("sistream Closed");
        }

        public void Open()
        {
            if (!this.ss.CanRead)
            {
                this.ss = new MemoryStream();
            }
            this.isOpen = true;
            Console.WriteLine("sistream Opened");
        }

        private Boolean isOpen = false;

        public Boolean IsOpened
        {
            get
            {
                return this.isOpen;
            }
        }

        /// <summary>
        /// Always returns a buffer of the requested length. Any bytes the stream does not supply
        /// stay zero.
        /// </summary>
        public byte[] ReadSync(int length)
        {
            Byte[] data = new Byte[length];
            this.ss.Read(data, 0, length);
            return data;
        }

        /// <summary>
        /// Parses the frame and its payload, then drops the result, so nothing reaches the stream.
        /// </summary>
        public void SendSync(byte[] datas)
        {
            AIODefaultRequestPacket p = new AIODefaultRequestPacket();
            p.SetPacket(datas);
            RequestsResponse.DefaultRequest x = new RequestsResponse.DefaultRequest();
            x.SetPacket(p.Payload);
        }
        public void Dispose()
        {
            if (this.ss != null)
                this.ss.Dispose();
        }

        public void DiscardInBuffer()
        {
            throw new NotImplementedException();
        }
    }
}
