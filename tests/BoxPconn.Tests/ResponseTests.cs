/*
 * These tests feed ProcessDataWriteResponse.SetPacket replies built byte by byte. They check that
 * a good reply fills ModuleState and that a bad error code, command or length makes it throw.
 */
using System;
using System.Linq;
using BoxPconn.RequestsResponse;
using Xunit;

namespace BoxPconn.Tests
{
    public class ResponseTests
    {
        // Reply to a process data write for slot 1, sub slot 2, module 0x11223344, sub module 0x55.
        private static Byte[] WriteReply(UInt32 errCode, Byte cmd, UInt32 length, UInt32 moduleState)
        {
            // The header is a 4-byte error code, the command byte padded to 4 bytes and a 4-byte
            // length. Five 4-byte values follow in machine byte order, so the whole reply is 36
            // bytes. The good length 20 counts those five values, 5 × 4.
            return BitConverter.GetBytes(errCode)
                .Concat(new Byte[] { cmd, 0, 0, 0 })
                .Concat(BitConverter.GetBytes(length))
                .Concat(BitConverter.GetBytes(1u))
                .Concat(BitConverter.GetBytes(2u))
                .Concat(BitConverter.GetBytes(0x11223344u))
                .Concat(BitConverter.GetBytes(0x55u))
                .Concat(BitConverter.GetBytes(moduleState))
                .ToArray();
        }

        private static ProcessDataWriteResponse NewResponse()
        {
            // ModuleState starts at 7 so each test can tell whether SetPacket overwrote it.
            return new ProcessDataWriteResponse(1, 2, 0x11223344, 0x55) { ModuleState = 7 };
        }

        [Fact]
        public void GoodReplyReachesThePayload()
        {
            ProcessDataWriteResponse response = NewResponse();
            response.SetPacket(WriteReply(0, 0x09, 20, 0));
            Assert.Equal(0u, response.ModuleState);
        }

        [Fact]
        public void ErrorCodeOtherCommandAndWrongLengthAreRefused()
        {
            ProcessDataWriteResponse withErrCode = NewResponse();
            Assert.ThrowsAny<Exception>(() => withErrCode.SetPacket(WriteReply(0x40, 0x09, 20, 0)));
            // ErrCode is already stored when SetPacket throws, so it can be read after the
            // failure.
            Assert.Equal(0x40u, withErrCode.ErrCode);

            ProcessDataWriteResponse otherCommand = NewResponse();
            Assert.ThrowsAny<Exception>(() => otherCommand.SetPacket(WriteReply(0, 0x08, 20, 0)));
            // Command 0x08 instead of 0x09 is refused before the payload is read, so ModuleState
            // keeps 7.
            Assert.Equal(7u, otherCommand.ModuleState);

            ProcessDataWriteResponse wrongLength = NewResponse();
            Assert.ThrowsAny<Exception>(() => wrongLength.SetPacket(WriteReply(0, 0x09, 16, 0)));
            // A length of 16 is also refused before the payload, leaving 7 in place.
            Assert.Equal(7u, wrongLength.ModuleState);
        }
    }
}
