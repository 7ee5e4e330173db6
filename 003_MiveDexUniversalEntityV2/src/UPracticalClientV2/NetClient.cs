/*
 * Holds one TCP connection to a server. Connect opens it within a five-second limit and starts a
 * background thread that decodes frames through ProtoPackage and gives each message to the
 * handler's ClientReceive. Send may be called from any thread, and a lock keeps its writes whole.
 * A send or receive failure goes through Broken. Inside it, Close uses a state lock so that only
 * the first caller closes the socket and raises ClientError and then ClientDisposed. Dispose
 * closes the connection without raising events, and StartImAlive adds a timer that sends Ol at a
 * fixed period.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using MiveDex;

namespace MiveDex.UPracticalClientV2.beetlenp
{
    /// <summary>
    /// TCP 客户端连接：同步连接，接收线程逐帧解码后交给处理者的 ClientReceive；
    /// Send 可在任意线程调用；连接中断时通知 ClientError 与 ClientDisposed
    /// </summary>
    public sealed class NetClient : IDisposable
    {
        /// <summary>
        /// This is the wait in milliseconds before Connect gives up with a TimedOut
        /// SocketException.
        /// </summary>
        private const int ConnectTimeout = 5000;

        private readonly ProtoPackage _package;
        private readonly INetClientHandler _handler;
        /// <summary>
        /// _sendLock stops frames from concurrent Send calls from interleaving on the stream.
        /// _stateLock makes the check and the set of _closed in Close one step.
        /// </summary>
        private readonly object _sendLock = new object();
        private readonly object _stateLock = new object();
        private TcpClient _tcp;
        private NetworkStream _stream;
        private Timer _imAlive;
        /// <summary>
        /// The field is volatile so that the receive loop and Connected see a close made on another
        /// thread.
        /// </summary>
        private volatile bool _closed;

        public NetClient(ProtoPackage package, INetClientHandler handler)
        {
            _package = package;
            _handler = handler;
        }

        /// <summary>
        /// 帧头整数是否为小端字节序，false 为大端
        /// </summary>
        public bool LittleEndian { get; set; }

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool Connected
        {
            get
            {
                TcpClient tcp = _tcp;
                return !_closed && tcp != null && tcp.Connected;
            }
        }

        /// <summary>
        /// 同步连接服务器，成功后启动接收线程；失败时清理连接、通知 ClientError 并返回 false
        /// </summary>
        public bool Connect(string host, int port, string key, string pub)
        {
            var tcp = new TcpClient { NoDelay = true };
            try
            {
                // BeginConnect with a wait handle gives the connect a timeout. When the wait runs
                // out, the catch closes the half-opened TcpClient.
                IAsyncResult result = tcp.BeginConnect(host, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(ConnectTimeout))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
                tcp.EndConnect(result);
                // The stream is assigned before _tcp and _closed. Connected therefore turns true
                // only after the stream exists.
                _stream = tcp.GetStream();
                _tcp = tcp;
                _closed = false;
            }
            catch (Exception e)
            {
                tcp.Close();
                _handler.ClientError(this, e);
                return false;
            }
            // The receiver starts before the handler's Connected callback is raised, so
            // ClientReceive can run before Connected has finished.
            var receiver = new Thread(Receive) { IsBackground = true, Name = "NetClient " + host + ":" + port };
            receiver.Start();
            _handler.Connected(this);
            return true;
        }

        /// <summary>
        /// 发送一个消息，线程安全；未连接或发送失败时返回 false
        /// </summary>
        public bool Send(object message)
        {
            if (!Connected || message == null)
            {
                return false;
            }
            byte[] frame;
            try
            {
                // A message that fails to encode is reported but leaves the connection open. A
                // failed write below goes through Broken and closes the connection.
                frame = _package.Encode(message, LittleEndian);
            }
            catch (Exception e)
            {
                // 无法编码的消息不影响连接
                _handler.ClientError(this, e);
                return false;
            }
            try
            {
                lock (_sendLock)
                {
                    _stream.Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception e)
            {
                Broken(e);
                return false;
            }
        }

        /// <summary>
        /// 每隔 seconds 秒向服务器发送一次 Ol，表示连接仍在使用
        /// </summary>
        public void StartImAlive(int seconds)
        {
            // Values below 1 become 1, so 0 sends every 1000 ms. A value of 30 gives 30000 ms for
            // both the first delay and the period.
            int period = Math.Max(1, seconds) * 1000;
            Timer old = _imAlive;
            // The new timer is stored before the old one is disposed, so calling this again
            // replaces the running heartbeat.
            _imAlive = new Timer(o => Send(new Ol()), null, period, period);
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 关闭连接，不再通知处理者
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        private void Receive()
        {
            try
            {
                // The loop ends when Close sets _closed or when Decode throws, and a null result
                // for an unregistered type is skipped. After Dispose, the blocked read throws on
                // the closed socket, and Broken then finds the connection already closed and
                // raises nothing.
                while (!_closed)
                {
                    object message = _package.Decode(_stream, LittleEndian);
                    if (message != null)
                    {
                        Deliver(message);
                    }
                }
            }
            catch (Exception e)
            {
                Broken(e);
            }
        }

        /// <summary>
        /// 交给处理者；处理者自身的异常只报告，不中断连接
        /// </summary>
        private void Deliver(object message)
        {
            try
            {
                _handler.ClientReceive(this, message);
            }
            catch (Exception e)
            {
                _handler.ClientError(this, e);
            }
        }

        /// <summary>
        /// 连接中断：首次发现时关闭连接并通知处理者
        /// </summary>
        private void Broken(Exception e)
        {
            // Close returns true for only one caller. A send failure and a receive failure at the
            // same moment therefore raise ClientError and ClientDisposed once.
            if (Close())
            {
                _handler.ClientError(this, e);
                _handler.ClientDisposed(this);
            }
        }

        /// <summary>
        /// 关闭连接，返回本次调用是否真正关闭了它
        /// </summary>
        private bool Close()
        {
            lock (_stateLock)
            {
                // This is false when the connection was never opened or is already closed, so
                // repeated Dispose or Broken calls do nothing.
                if (_closed || _tcp == null)
                {
                    return false;
                }
                _closed = true;
            }
            if (_imAlive != null)
            {
                _imAlive.Dispose();
            }
            _tcp.Close();
            return true;
        }
    }
}
