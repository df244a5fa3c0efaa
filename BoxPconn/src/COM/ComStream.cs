/*
 * Carries the device link over either a serial port or a TCP socket, chosen by
 * InterfaceIsSerialPort, behind the common stream interface. OpenPort opens the port, or pings the
 * device and connects to TCP port 1024; Open does the same with the stored port name, IP and mode.
 * SendSync and ReadSync then exchange frames by polling for available bytes, and each send first
 * drains stale input. On serial the last frame is kept, so a read that times out can swap the baud
 * rate and resend once. ClosePort, IsOpened, DiscardInBuffer and Dispose all branch on the shared
 * mode flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LanguageSetting;
using System.IO.Ports;

namespace BoxPconn.COM
{
    /// <summary>
    /// 窗口，网口通讯流
    /// </summary>
    public class ComStream : IAIOStream, IDisposable
    {
        /// <summary>
        /// Set up in the constructor with 115200 baud, 8 data bits, no parity, one stop bit and
        /// 3000 ms timeouts. The port properties below read and write it directly, whatever the
        /// mode.
        /// </summary>
        private SerialPort _port;
        private String _deviceIP;
        /// <summary>
        /// Milliseconds that ReadSync sleeps after a complete serial read, before it returns; the
        /// default is 20.
        /// </summary>
        private int _nextSendDelay = 20;
        private Boolean _interfaceIsSerialPort = true;
        /// <summary>
        /// Set only while ConnectTcpClient runs inside the lock; a call that finds it set throws
        /// instead of connecting.
        /// </summary>
        private bool _isConnecting = false;
        /// <summary>
        /// Bound to any local address and port. OpenPort in TCP mode closes it and replaces it with
        /// a new client before connecting.
        /// </summary>
        private TcpClient _client = new TcpClient(new IPEndPoint(IPAddress.Any, 0));
        /// <summary>
        /// Serializes TCP connection attempts in OpenPort.
        /// </summary>
        private readonly object _tcpLock = new object();
        
        /// <summary>
        /// Idle time in milliseconds, counted in Interval steps, after which ReadSync stops waiting
        /// for more bytes. It is separate from the SerialPort read timeout.
        /// </summary>
        public Int32 Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// Polling step in milliseconds. Each time ReadSync finds no bytes, it sleeps this long and
        /// adds it to the idle count that is compared against Timeout.
        /// </summary>
        public Int32 Interval
        {
            get;
            set;
        }

        /// <summary>
        /// 窗口，网口通讯流
        /// </summary>
        public ComStream()
        {
            this._port = new SerialPort();
            this._port.BaudRate = 115200;
            this._port.Parity = System.IO.Ports.Parity.None;
            this._port.StopBits = StopBits.One;
            this._port.DataBits = 8;
            this._port.WriteTimeout = 3000;
            this._port.ReadTimeout = 3000;
            this._client.Client.ReceiveTimeout = 3000;
            this.Timeout = 3000;
            this.Interval = 5;
        }

        public Int32 NextSendDelay
        {
            get
            {
                return this._nextSendDelay;
            }
            set
            {
                this._nextSendDelay = value;
            }
        }

        public String DeviceIP
        {
            get
            {
                return this._deviceIP;
            }
            set
            {
                this._deviceIP = value;
            }
        }

        public Boolean InterfaceIsSerialPort
        {
            get
            {
                return this._interfaceIsSerialPort;
            }
            set
            {
                this._interfaceIsSerialPort = value;
            }
        }
        /// <summary>
        /// 停止位
        /// </summary>
        public int StopBit
        {
            // Converted by the numeric value of the StopBits enum, so 1 is One and 2 is Two.
            get { return (int)this._port.StopBits; }
            set { this._port.StopBits = (StopBits)value; }
        }
        /// <summary>
        /// 校验位
        /// </summary>
        public ParityType Parity
        {
            // ParityType and Parity are cast to each other by numeric value.
            get { return (ParityType)this._port.Parity; }
            set { this._port.Parity = (Parity)value; }
        }
        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBit
        {
            get { return this._port.DataBits; }
            set { this._port.DataBits = value; }
        }
        /// <summary>
        /// 打开通信通道
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="IP"></param>
        /// <param name="isSerialPort"></param>
        public void OpenPort(string portName, string IP, bool isSerialPort)
        {
            // The mode and IP are stored before opening, so IsOpened, SendSync, ReadSync and
            // ClosePort all follow the mode chosen here.
            this._interfaceIsSerialPort = isSerialPort;
            this._deviceIP = IP;
            if (isSerialPort == true)
            {
                // Rebuilds the port with the constructor's defaults if it is missing.
                if (this._port == null)
                {
                    this._port = new SerialPort();
                    this._port.BaudRate = 115200;
                    this._port.Parity = System.IO.Ports.Parity.None;
                    this._port.StopBits = StopBits.One;
                    this._port.DataBits = 8;
                    this._port.WriteTimeout = 3000;
                    this._port.ReadTimeout = 3000;
                }
                // An already open port is left as it is, so a different portName only takes effect
                // after ClosePort.
                if (!this._port.IsOpen)
                {
                    this.PortName = portName;
                    this._port.Open();
                }
            }
            else
            {
                // The device must answer ping (up to two tries of one second each) before a
                // connection is tried; otherwise the call throws the localized ping failure.
                if (!Ping(this._deviceIP))
                {
                    throw new Exception(string.Format(AIOStringInfo.PingFail, IP));
                }

                // The flag is cleared in finally, so a failed connect does not block later
                // attempts.
                lock (_tcpLock)
                {
                    if (_isConnecting)
                    {
                        throw new InvalidOperationException("Another connection attempt is in progress");
                    }

                    try
                    {
                        _isConnecting = true;
                        ConnectTcpClient(IP);
                    }
                    finally
                    {
                        _isConnecting = false;
                    }
                }
            }
        }

        private void ConnectTcpClient(string ipAddress)
        {
            // Any previous client is closed and dropped first. Errors while closing are ignored,
            // so a broken socket does not stop the reconnect.
            if (_client != null)
            {
                try
                {
                    if (_client.Connected)
                    {
                        _client.GetStream().Close();
                    }
                    _client.Close();
                }
                catch
                {
                    // 忽略关闭异常
                }
                finally
                {
                    _client = null;
                }
            }

            _client = new TcpClient();
            _client.ReceiveTimeout = 3000;
            _client.SendTimeout = 3000;

            // Connects asynchronously to port 1024 and waits at most 2000 ms. On timeout the new
            // client is closed and a connection failure is thrown.
            var connectTask = _client.BeginConnect(IPAddress.Parse(ipAddress), 1024, null, null);
            if (!connectTask.AsyncWaitHandle.WaitOne(2000)) // 2秒连接超时
            {
                try { _client.Close(); } catch { }
                throw new Exception(string.Format(AIOStringInfo.ConnectionFail, ipAddress));
            }

            try
            {
                // EndConnect raises the actual connect error, for example a refused connection.
                // That error becomes the inner exception after the client is closed.
                _client.EndConnect(connectTask);
            }
            catch (Exception ex)
            {
                try { _client.Close(); } catch { }
                throw new Exception(string.Format(AIOStringInfo.ConnectionFail, ipAddress), ex);
            }
        }

        public void ClosePort()
        {
            // Closes only the channel that belongs to the current mode.
            if (this._interfaceIsSerialPort == true && this._port.IsOpen == true)
            {
                this._port.Close();
            }
            else if (this._interfaceIsSerialPort == false && this._client != null)
            {
                this._client.Close();
            }
        }

        public String PortName
        {
            get
            {
                return this._port.PortName;
            }
            set
            {
                this._port.PortName = value;
            }
        }

        public Int32 BaudRate
        {
            get
            {
                return this._port.BaudRate;
            }
            set
            {
                this._port.BaudRate = value;
            }
        }

        public Boolean IsOpened
        {
            get
            {
                if (this._interfaceIsSerialPort == true)
                {
                    return this._port.IsOpen;
                }
                else
                {
                    if (this._client == null)
                    {
                        return false;
                    }
                    // In TCP mode the link counts as open only if the device answers ping and a
                    // zero-byte send on the socket does not throw; any exception yields false.
                    try
                    {
                        if (!Ping(this._deviceIP))
                        {
                            return false;
                        }
                        this._client.Client.Send(new Byte[0], 0, SocketFlags.None);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
        }

        public void DiscardInBuffer()
        {
            // All errors are swallowed. In TCP mode one receive reads and discards whatever is
            // available at this moment; bytes arriving later remain.
            try
            {
                if (this._interfaceIsSerialPort == true)
                {
                    if (this._port != null)
                    {
                        this._port.DiscardInBuffer();
                    }
                }
                else
                {
                    if (this._client.Client.Available > 0)
                    {
                        Byte[] tem = new Byte[this._client.Client.Available];
                        this._client.Client.Receive(tem, tem.Length, SocketFlags.None);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 读取一定的长度、
        /// 诺读取不到则超时
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public byte[] ReadSync(int length)
        {
            try
            {
                // Chunks are chained lazily with Concat and turned into one array by ToArray at
                // the end.
                IEnumerable<byte> allbytes = new byte[] { };
                int readlen = 0;
                int waitLen = 0;
                if (this._interfaceIsSerialPort == true)
                {
                    //增加了判断波特率的机制 
                    while (true)
                    {
                        // A length of zero completes at once. On success the baud-switch flag is
                        // cleared so a later timeout may switch again, and the port keeps whatever
                        // rate it was switched to.
                        if (readlen == length)
                        {

                            System.Threading.Thread.Sleep(_nextSendDelay);
                            BaudrateSwitched = false;

                            break;
                        }

                        // A read never asks for more than is still missing. With length 10, 4
                        // bytes already read and 8 waiting, only 6 are read and the rest stay for
                        // the next call.
                        int ress = _port.BytesToRead;

                        if (ress > 0)
                        {
                            int redlen = length - readlen;
                            if (redlen <= ress)
                            {
                                ress = redlen;
                            }

                            byte[] b1 = new byte[ress];

                            int len = _port.Read(b1, 0, ress);
                            readlen += len;
                            allbytes = allbytes.Concat(b1.Take(len));
                            // The idle count restarts whenever bytes arrive, so Timeout limits the
                            // silence between bytes, not the whole read.
                            waitLen = 0;
                        }
                        else
                        {
                            //应答数据超时处理 2016-04-13
                            if (waitLen > Timeout)
                            {

                                //已切换过波特率仍超时
                                if (BaudrateSwitched)
                                {
                                    BaudrateSwitched = false;
                                    throw new Exception(LanguageSetting.AIOStringInfo.ReadDataTimeOut);
                                }

                                //转换波特率，重试一次
                                if (this._port.BaudRate == 2000000)
                                {
                                    this._port.BaudRate = 115200;
                                }
                                else if (this._port.BaudRate == 115200)
                                {
                                    this._port.BaudRate = 2000000;
                                }
                                 
                                BaudrateSwitched = true;
                                // Resends the last frame sent over serial and restarts the read,
                                // dropping any partial bytes already collected. A second timeout
                                // throws because BaudrateSwitched is now true.
                                SendSync(dataBuf);
                                return ReadSync(length);//重新读取一次
                            }


                            waitLen += this.Interval;
                            Thread.Sleep(this.Interval);
                        }
                    }
                }
                else
                {
                    // TCP mode has no retry: a read that stays idle past Timeout throws the
                    // localized timeout.
                    while (true)
                    {
                        if (readlen == length)
                        {
                            break;
                        }

                        int ress = _client.Client.Available;

                        if (ress > 0)
                        {
                            int redlen = length - readlen;
                            if (redlen <= ress)
                            {
                                ress = redlen;
                            }

                            byte[] buf = new byte[ress];
                            int len = _client.Client.Receive(buf, buf.Length, SocketFlags.None);

                            readlen += len;
                            allbytes = allbytes.Concat(buf.Take(len));
                            waitLen = 0;
                        }
                        else
                        {
                            if (waitLen > Timeout)
                            {
                                throw new Exception(LanguageSetting.AIOStringInfo.ReadDataTimeOut);

                            }

                            waitLen += this.Interval;
                            Thread.Sleep(this.Interval);
                        }


                    }
                }

                return allbytes.ToArray();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Set once a serial read has switched baud and retried. A second timeout while it is set
        /// throws, and a complete read clears it.
        /// </summary>
        private Boolean BaudrateSwitched = false;

        /// <summary>
        /// Last frame written in serial mode; ReadSync resends it after switching the baud rate.
        /// </summary>
        private Byte[] dataBuf;

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="datas"></param>
        public void SendSync(byte[] datas)
        {
            try
            {
                if (this._interfaceIsSerialPort == true)
                {
                    //不用DiscardInBuffer，缓冲区还有数据沿用过去 500ms刷新一次接受缓冲区
                    //变相清除发送缓冲区(上次发送的缓冲区数据还没发送完毕)
                    int ress = this._port.BytesToRead;
                    DateTime dt = DateTime.Now;
                    TimeSpan timeSpan = DateTime.Now - dt;
                    // The drain runs only if input is waiting. Each chunk read restarts dt, so the
                    // loop ends once no byte has arrived for 500 ms; a steady stream keeps it
                    // running. With an empty buffer the write happens at once.
                    if (ress > 0)
                    {
                        while (timeSpan.TotalMilliseconds < 500)
                        {
                            ress = this._port.BytesToRead;
                            if (ress > 0)
                            {
                                dt = DateTime.Now;
                                byte[] b1 = new byte[ress];
                                this._port.Read(b1, 0, ress);

                            }
                            timeSpan = DateTime.Now - dt;
                        }
                    }
                    // The frame is stored only after Write returns, so a failed write leaves the
                    // previous frame for the baud retry.
                    this._port.Write(datas, 0, datas.Length);

                    dataBuf = datas;//缓存备份
                }
                else
                {
                    try
                    {
                        // A TCP send requires the device to answer ping first; otherwise a
                        // PconnIoException with PingError is thrown.
                        if (!Ping(this._deviceIP))
                        {
                            throw new PconnIoException(PconnIoCode.PingError);
                        }
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                    //不用DiscardInBuffer，缓冲区还有数据沿用过去 2000ms刷新一次接受缓冲区
                    //变相清除发送缓冲区(上次发送的缓冲区数据还没发送完毕)
                    int ress = this._client.Available;
                    DateTime dt = DateTime.Now;
                    TimeSpan timeSpan = DateTime.Now - dt;
                    // The same drain as in serial mode, but the quiet window is 2000 ms.
                    if (ress > 0)
                    {
                        while (timeSpan.TotalMilliseconds < 2000)
                        {
                            ress = this._client.Client.Available;
                            if (ress > 0)
                            {
                                dt = DateTime.Now;
                                byte[] b1 = new byte[ress];
                                this._client.Client.Receive(b1, b1.Length, SocketFlags.None);
                            }
                            timeSpan = DateTime.Now - dt;
                        }
                    }
                    this._client.Client.Send(datas, datas.Length, SocketFlags.None);
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 检查网口链接是否正常，一些嵌入式的设备不响应ping
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private Boolean Ping(String ip)
        {
            // Pings with a 10-byte UTF-8 payload, DontFragment set and a 1000 ms timeout, and
            // tries once more if the first reply is not Success. It returns true if either attempt
            // succeeds. Exceptions from Ping.Send reach the caller.
            bool pingable = false;

            try
            {
                using (Ping pinger = new Ping())
                {
                    var pb = new PingOptions();
                    const string data = @"Test Data!";
                    byte[] buffer = Encoding.UTF8.GetBytes(data);
                    int timeout = 1000;
                    pb.DontFragment = true;

                    PingReply reply = pinger.Send(ip, timeout, buffer, pb);
                    if (reply.Status == IPStatus.Success) // Pingable
                    {
                        pingable = true;
                    }
                    else if (pinger.Send(ip, timeout, buffer, pb).Status == IPStatus.Success)
                    {
                        pingable = true;
                    }
                    else
                    {
                        pingable = false;
                    }

                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return pingable;
        }

        /// <summary>
        /// 检测设备是否能够联网
        /// </summary>
        /// <param name="str_ip">设备IP地址</param>
        /// <returns></returns>
        public int CheckDeviceStatus(string str_ip)
        {
            // Returns 1 when a single 1200 ms ping succeeds and 0 otherwise. Unlike Ping there is
            // no second attempt, and exceptions from Send reach the caller.
            using (var pingSender = new Ping())
            {
                //创建一个PingOptions实例用于控制如何传输数据包
                var po = new PingOptions();
                //指示 ping 调用不得将数据包分割成多个网络可发送的较小数据包
                po.DontFragment = true;
                //表示空的数据包，发送空的数据包以验证网络路由
                var data = "";
                //ping后的数据包转换成 Buffer
                var buffer = Encoding.UTF8.GetBytes(data);
                //ping的响应超时时间
                var timeout = 1200;
                //同步的方式发送ping数据包
                var reply = pingSender.Send(str_ip, timeout, buffer, po);
                //如果请求响应状态不等于Success 则认为设备不能联网
                if (reply.Status != IPStatus.Success)
                {
                    return 0;
                }
            }
            return 1;
        }


        public void Open()
        {
            // Uses the stored mode and IP and the port name held by the SerialPort, so these must
            // be set before calling.
            this.OpenPort(this.PortName, this.DeviceIP, this.InterfaceIsSerialPort);
        }

        public void Close()
        {
            this.ClosePort();
        }

        /// <summary>
        /// The serial port is always released, the TCP client in Ethernet mode.
        /// </summary>
        public void Dispose()
        {
            if (null != this._port)
            {
                this._port.Dispose();
            }
            // The 200 ms sleep runs only in TCP mode, after the client is released. Later TCP
            // calls on this object find no client.
            if (this._interfaceIsSerialPort == false)
            {
                if (null != this._client)
                {
                    this._client.Close();
                }
                this._client = null;
                Thread.Sleep(200);
            }
        }

    }
}
