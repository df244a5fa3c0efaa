/*
 * Checks the framing round trips. The transport frame for a known reset payload is built and
 * parsed, and a DefaultRequest rebuilds the payload it loaded. The AIOSiStream accepts framed
 * requests, refuses a bad one and reads zeros across a reopen.
 */
using System;
using System.Linq;
using BoxPconn;
using BoxPconn.COM;
using BoxPconn.RequestsResponse;
using Xunit;

namespace BoxPconn.Tests
{
    public class FramingTests
    {
        // Application-layer reset request: [0x10, 0, 0, 0][length 8][slot 1][module ID 0x1234].
        private static readonly Byte[] ResetPayload = { 0x10, 0, 0, 0, 8, 0, 0, 0, 1, 0, 0, 0, 0x34, 0x12, 0, 0 };

        // The same payload in the transport frame: [length 16][payload][CRC-16/MODBUS, low byte first].
        private static readonly Byte[] ResetFrame = new Byte[] { 0x10, 0, 0, 0 }.Concat(ResetPayload).Concat(new Byte[] { 0x65, 0x62 }).ToArray();

        [Fact]
        public void TransportFrameCarriesLengthAndCrcAndRefusesDamage()
        {
            Assert.Equal(ResetFrame, new AIODefaultRequestPacket { Payload = ResetPayload }.GetPacket());

            AIODefaultRequestPacket reply = new AIODefaultRequestPacket();
            reply.SetPacket(ResetFrame);
            Assert.Equal(ResetPayload, reply.Payload);

            // Flipping the last byte breaks the CRC; dropping that byte leaves 21 bytes where the
            // length field asks for 22.
            Byte[] badCrc = (Byte[])ResetFrame.Clone();
            badCrc[badCrc.Length - 1] ^= 0xFF;
            Assert.ThrowsAny<Exception>(() => new AIODefaultRequestPacket().SetPacket(badCrc));
            Assert.ThrowsAny<Exception>(() => new AIODefaultRequestPacket().SetPacket(ResetFrame.Take(ResetFrame.Length - 1).ToArray()));
        }

        [Fact]
        public void DefaultRequestGivesItsPacketBack()
        {
            DefaultRequest request = new DefaultRequest();
            request.SetPacket(ResetPayload);
            Assert.Equal(0x10, request.Cmd);
            // GetPacket must reproduce the exact 16 bytes, including the three zero bytes after
            // the command.
            Assert.Equal(ResetPayload, request.GetPacket());
        }

        [Fact]
        public void SiStreamTakesFramedRequestsAndReadsZeros()
        {
            using (AIOSiStream stream = new AIOSiStream())
            {
                stream.Open();
                Assert.True(stream.IsOpened);
                stream.SendSync(ResetFrame);
                // Reads after a send return zero bytes.
                Assert.Equal(new Byte[6], stream.ReadSync(6));

                // A well framed payload whose application-layer length is wrong.
                Byte[] shortRequest = ResetPayload.Take(12).ToArray();
                // The first twelve bytes keep a header that declares 8 data bytes but carry only
                // 4, so the transport frame is valid while the request inside it is not.
                Byte[] frame = new AIODefaultRequestPacket { Payload = shortRequest }.GetPacket();
                Assert.ThrowsAny<Exception>(() => stream.SendSync(frame));
                // Close must leave IsOpened false and the stream able to open again.
                stream.Close();
                Assert.False(stream.IsOpened);

                // Opened again, as on a reconnect, it reads as before.
                stream.Open();
                Assert.Equal(new Byte[6], stream.ReadSync(6));
            }
        }
    }
}
