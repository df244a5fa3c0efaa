/*
 * Resets one module of a box over a serial port or network link and reports the result as the exit
 * code. A ComStream is pointed at a port name or IP address and opened, and the reset request is
 * sent inside the transport frame. The reply frame is then read in two steps, unwrapped and
 * checked.
 */
using System;
using System.Linq;
using System.Net;
using BoxPconn.COM;
using BoxPconn.RequestsResponse;

namespace BoxPconn.Example
{
    /// <summary>
    /// Resets one module of the box: BoxPconn.Example &lt;serial port or IP&gt; &lt;slot&gt; &lt;module ID, hex&gt;
    /// </summary>
    class Program
    {
        static Int32 Main(String[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: BoxPconn.Example <serial port or IP> <slot> <module ID, hex>");
                return 2;
            }

            UInt32 slotNum = UInt32.Parse(args[1]);
            // Read as hexadecimal, so "1234" gives 0x1234.
            UInt32 moduleID = Convert.ToUInt32(args[2], 16);
            IPAddress ip;
            using (ComStream stream = new ComStream())
            {
                try
                {
                    // Anything that does not parse as an IP address is taken as a serial port
                    // name.
                    stream.InterfaceIsSerialPort = !IPAddress.TryParse(args[0], out ip);
                    if (stream.InterfaceIsSerialPort)
                    {
                        stream.PortName = args[0];
                    }
                    else
                    {
                        stream.DeviceIP = args[0];
                    }
                    stream.Open();

                    // The request goes out in the transport frame; the reply comes back in the same frame.
                    ResetRequest request = new ResetRequest(slotNum, moduleID);
                    stream.SendSync(new AIODefaultRequestPacket { Payload = request.GetPacket() }.GetPacket());
                    Byte[] head = stream.ReadSync(4);
                    // A length of 16 means 18 more bytes (payload plus CRC), giving the 22-byte
                    // frame that SetPacket requires.
                    Byte[] rest = stream.ReadSync((Int32)BitConverter.ToUInt32(head, 0) + 2);
                    AIODefaultRequestPacket reply = new AIODefaultRequestPacket();
                    reply.SetPacket(head.Concat(rest).ToArray());

                    // Only the checks made by this call matter; an exception from it ends in the
                    // catch below and exits with 1.
                    new ResetResponse(slotNum, moduleID).SetPacket(reply.Payload);
                    Console.WriteLine("Module in slot " + slotNum + " reset.");
                    return 0;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return 1;
                }
                finally
                {
                    stream.Close();
                }
            }
        }
    }
}
