/*
 * The test stands in for the box with a loopback listener and opens a ComStream in Ethernet mode
 * against it. It then checks bytes in both directions, reads split across calls, the dropping of
 * buffered input, and that Dispose closes the connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BoxPconn.COM;
using Xunit;

namespace BoxPconn.Tests
{
    public class ComStreamTests
    {
        /// <summary>
        /// Loops because a single Read may return fewer bytes than asked. A return of 0 means the
        /// peer closed, and the unfilled tail then stays zero.
        /// </summary>
        private static Byte[] ReadFrom(NetworkStream peer, Int32 count)
        {
            Byte[] datas = new Byte[count];
            Int32 read = 0;
            while (read < count)
            {
                Int32 n = peer.Read(datas, read, count - read);
                if (n == 0)
                {
                    break;
                }
                read += n;
            }
            return datas;
        }

        [Fact]
        public void EthernetChannelOpensExchangesAndEnds()
        {
            // The listener stands for the box, which ComStream reaches on TCP port 1024.
            TcpListener box = new TcpListener(IPAddress.Loopback, 1024);
            box.Start();
            try
            {
                IAIOStream stream = new ComStream { InterfaceIsSerialPort = false, DeviceIP = "127.0.0.1" };
                stream.Open();
                // Open runs before AcceptTcpClient; the listener's backlog holds the pending
                // connection, so accepting afterwards still works.
                using (TcpClient peerClient = box.AcceptTcpClient())
                {
                    // A missing write then makes Read throw after three seconds instead of hanging
                    // the test.
                    peerClient.ReceiveTimeout = 3000;
                    NetworkStream peer = peerClient.GetStream();
                    Assert.True(stream.IsOpened);
                    Assert.Equal(1, ((ComStream)stream).CheckDeviceStatus("127.0.0.1"));

                    stream.SendSync(new Byte[] { 1, 2, 3 });
                    Assert.Equal(new Byte[] { 1, 2, 3 }, ReadFrom(peer, 3));

                    peer.Write(new Byte[] { 10, 11, 12, 13, 14 }, 0, 5);
                    // Five bytes sent at once are taken as 2 then 3, so ReadSync keeps unread
                    // bytes for the next call.
                    Assert.Equal(new Byte[] { 10, 11 }, stream.ReadSync(2));
                    Assert.Equal(new Byte[] { 12, 13, 14 }, stream.ReadSync(3));

                    peer.Write(new Byte[] { 20, 21 }, 0, 2);
                    // The pause lets bytes 20 and 21 arrive before the discard, so after it only
                    // 30 remains to read.
                    Thread.Sleep(300);
                    stream.DiscardInBuffer();
                    peer.Write(new Byte[] { 30 }, 0, 1);
                    Assert.Equal(new Byte[] { 30 }, stream.ReadSync(1));

                    stream.Dispose();
                    // Reading 0 bytes shows the stream closed its side of the connection.
                    Assert.Equal(0, peer.Read(new Byte[1], 0, 1));
                }
            }
            finally
            {
                box.Stop();
            }
        }
    }
}
