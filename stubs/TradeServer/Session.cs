// Part of the stand-in for the trading server (which cannot be had): one client connection. Reads
// frames on its own thread and hands each message to the server; Send may be called from any thread.
// A closed or broken connection ends the session.
using System;
using System.Net.Sockets;
using System.Threading;
using MiveDex.UPracticalClientV2.beetlenp;

namespace TradeServer
{
    public sealed partial class Session
    {
        private readonly TradeServer _server;
        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly ProtoPackage _package = new ProtoPackage();
        private readonly object _sendLock = new object();
        private int _closed;

        public Session(TradeServer server, TcpClient tcp)
        {
            _server = server;
            _tcp = tcp;
            _stream = tcp.GetStream();
            RemoteAddress = tcp.Client.RemoteEndPoint.ToString();
        }

        /// <summary>"ip:port" of the client.</summary>
        public string RemoteAddress { get; private set; }

        /// <summary>The logged-in account, null before login.</summary>
        public Account Account { get; set; }

        /// <summary>ClientGuid the client sent with its login.</summary>
        public string ClientGuid { get; set; }

        public void Start()
        {
            new Thread(Receive) { IsBackground = true, Name = "Session " + RemoteAddress }.Start();
        }

        /// <summary>Sends one message; false once the connection is gone.</summary>
        public bool Send(object message)
        {
            try
            {
                byte[] frame = _package.Encode(message, false);
                lock (_sendLock)
                {
                    _stream.Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception e)
            {
                Close(e.Message);
                return false;
            }
        }

        public void Close(string reason)
        {
            if (Interlocked.Exchange(ref _closed, 1) == 0)
            {
                _tcp.Close();
                _server.Ended(this, reason);
            }
        }

        private void Receive()
        {
            try
            {
                while (_closed == 0)
                {
                    object message = _package.Decode(_stream, false);
                    if (message != null)
                    {
                        _server.Handle(this, message);
                    }
                }
            }
            catch (Exception e)
            {
                Close(e.Message);
            }
        }
    }
}
