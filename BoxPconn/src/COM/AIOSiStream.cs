/*
 * Implements the stream interface over an in-memory buffer. Open and Close toggle an open flag and
 * report to the console, and ReadSync pulls bytes from the buffer. SendSync loads the outgoing
 * bytes into a default request packet and hands that packet's payload to a default request object.
 */
using System;
using System.IO;

namespace BoxPconn.COM
{
    public class AIOSiStream : IAIOStream, IDisposable
    {
        private MemoryStream stream;
        public AIOSiStream()
        {
            this.stream = new MemoryStream();
        }

        public void Close()
        {
            this.stream.Close();
            this.isOpen = false;
            Console.WriteLine("sistream Closed");
        }

        public void Open()
        {
            // A closed MemoryStream reports CanRead false, so reopening after Close replaces it
            // with a fresh empty buffer.
            if (!this.stream.CanRead)
            {
                this.stream = new MemoryStream();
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

        public byte[] ReadSync(int length)
        {
            // The returned array always has the requested length; positions the buffer could not
            // fill stay zero.
            Byte[] data = new Byte[length];
            this.stream.Read(data, 0, length);
            return data;
        }

        public void SendSync(byte[] datas)
        {
            AIODefaultRequestPacket packet = new AIODefaultRequestPacket();
            packet.SetPacket(datas);
            RequestsResponse.DefaultRequest request = new RequestsResponse.DefaultRequest();
            request.SetPacket(packet.Payload);
        }
        public void Dispose()
        {
            if (this.stream != null)
                this.stream.Dispose();
        }

        public void DiscardInBuffer()
        {
            throw new NotImplementedException();
        }
    }
}
