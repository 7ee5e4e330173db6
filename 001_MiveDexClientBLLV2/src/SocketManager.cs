/*
 * Manages a single network client connection, raises events to subscribers and reconnects when the
 * link drops. Connect builds a new NetClient with this object as its handler and remembers the
 * endpoint and key strings. ReConnect and the timer callback ReConnection reuse those strings, so
 * Close, which clears them, stops further reconnects. Incoming NetClient callbacks are passed to
 * the matching private delegate, and each one does nothing when nobody has subscribed. A
 * System.Threading.Timer drives reconnect attempts at random intervals. StartTimer or a Connected
 * callback must create that timer before ReConnect can run.
 */
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;
using MiveDex.UPracticalClientV2.beetlenp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using Timer = System.Threading.Timer;

namespace MiveDex.ClientBLLV2
{

    public sealed class SocketManager : INetClientHandler
    {
        public static SocketManager Instance { get { return SingletonT<SocketManager>.Instance; } }

        /// <summary>
        /// Current client. It is replaced on every Connect and set to null by Close and ReConnect.
        /// </summary>
        private NetClient _mClient;
        private Timer _mReConnection;
        private MethodInvoker _mReConnectionHandle;
        private Action<String> _mSocketErrorHandle;
        private Action<ImmediatelyPriceExpand> _mImmediatelyPriceHandle;
        private Action<TimeTrendQuantity> _mImmediatelyTimeTrendHandle;
        private Action<IPlatformBase> _mMessageNotifyHandle;
        private Action<DataSegment> _mMessageSegmentHandle;
        /// <summary>
        /// Endpoint and key strings from the last successful setup. ReConnect refuses to run while
        /// any of them is empty or the port is 0.
        /// </summary>
        private string _licKeyXml = String.Empty;
        private string _licPubXml = String.Empty;
        private string _rConnectionIp = String.Empty;
        /// <summary>
        /// Holds the most recent message ids seen by MessageDataExpandNotify, capped at
        /// MaxCapacity. It is accessed under lock (this).
        /// </summary>
        private readonly IList<string> _mReSendMessageCache = new List<string>(MaxCapacity);
        private int _rPort;
        private const int MaxCapacity = 100;
        /// <summary>
        /// Set by the list overload of Connect. When it is non-null, ReConnect retries through that
        /// overload instead of the single-endpoint one.
        /// </summary>
        private List<ServerUrl> m_serverInfoList;
        private NetAgency m_netAgency;
        private readonly Logger _mlogger = LogManager.GetCurrentClassLogger();

        public SocketManager()
        {
            if (_mClient != null)
                throw new Exception("SocketManager实例化多次!");
        }

        public bool IsConnectioned
        {
            get { return _mClient != null && _mClient.Connected; }
        }

        public List<ServerUrl> ServerInfoList
        {
            get
            {
                return m_serverInfoList;
            }
        }

        public NetAgency NetAgency
        {
            get
            {
                return m_netAgency;
            }
        }

        public event Action<String> SocketErrorHandle
        {
            add { _mSocketErrorHandle += value; }
            remove { _mSocketErrorHandle -= value; }
        }

        public event Action<ImmediatelyPriceExpand> ImmediatelyPriceHandle
        {
            add { _mImmediatelyPriceHandle += value; }
            remove { _mImmediatelyPriceHandle -= value; }
        }

        public event Action<TimeTrendQuantity> ImmediatelyTimeTrendHandle
        {
            add { _mImmediatelyTimeTrendHandle += value; }
            remove { _mImmediatelyTimeTrendHandle -= value; }
        }

        public event Action<IPlatformBase> MessageMessageNotifyHandle
        {
            add { _mMessageNotifyHandle += value; }
            remove { _mMessageNotifyHandle -= value; }
        }

        public event Action<DataSegment> MessageSegmentHandle
        {
            add { _mMessageSegmentHandle += value; }
            remove { _mMessageSegmentHandle -= value; }
        }

        public event MethodInvoker ReConnectionHandle
        {
            add { _mReConnectionHandle += value; }
            remove { _mReConnectionHandle -= value; }
        }

        /// <summary>
        /// Clears the stored endpoint and keys, so later ReConnect calls return false. The timer is
        /// disposed but its field is not set to null.
        /// </summary>
        public void Close()
        {
            _licKeyXml = String.Empty;
            _licPubXml = String.Empty;
            _rConnectionIp = String.Empty;
            _rPort = 0;
            if (_mClient != null)
            {             
               _mlogger.Info("Close--- Dispose ");
                _mClient.Dispose();
            }
            if (_mReConnection != null)
            {
                _mReConnection.Dispose();
            }
            _mClient = null;
        }

        /// <summary>
        /// Returns false when there is no client. Otherwise it returns whatever NetClient.Send
        /// reports.
        /// </summary>
        public bool SendMessage<T>(T o) where T : class, IPlatformBase, new()
        {
            bool tFlag = false;
            if (_mClient != null)
            {
                tFlag = _mClient.Send(o);
            }
            return tFlag;
        }

        /// <summary>
        /// Picks the first server whose NetAgency matches and tries it only if both key strings are
        /// present. On failure it falls back to the first server with a different agency. For
        /// example, with [A(X), B(Y)] and agency X it tries A and then B. If no server matches the
        /// agency, no attempt is made and the result is false. The stored fields end up holding the
        /// last server tried, even if that attempt failed.
        /// </summary>
        public bool Connect(List<ServerUrl> serverInfoList, NetAgency netAgency)
        {
            m_serverInfoList = serverInfoList;
            m_netAgency = netAgency;

            bool isOk = false;

            // A connected client is disposed, but a disconnected one is only dropped. In both
            // cases a new client is built below.
            if (_mClient != null)
            {             
                if (_mClient.Connected)
                {
                   _mlogger.Info("Connect(List<ServerUrl> serverInfoList, NetAgency netAgency) Dispose ");
                    _mClient.Dispose();
                }
                _mClient = null;
            }

            // Every client uses ProtoPackage framing with big-endian byte order and reports back
            // to this object through INetClientHandler.
            _mClient = new NetClient(new ProtoPackage(), this)
            {
                LittleEndian = false
            };

            ServerUrl ConnectService = serverInfoList.Find(p => p.NetAgency == netAgency);
            if (ConnectService != null)
            {
                _rConnectionIp = ConnectService.Host;
                _rPort = ConnectService.Port;
                _licKeyXml = ConnectService.Connection;
                _licPubXml = ConnectService.ConnectionPuk;

                if (!string.IsNullOrEmpty(_licKeyXml) && !string.IsNullOrEmpty(_licPubXml))
                {
                    _mlogger.Info("Connect First Server");
                    isOk = _mClient.Connect(_rConnectionIp, _rPort, _licKeyXml, _licPubXml);
                }
                
                if (!isOk)
                {
                    _mlogger.Info("Connect Second Server");
                    ConnectService = serverInfoList.Find(p => p.NetAgency != netAgency);
                    if (ConnectService != null)
                    {
                        _rConnectionIp = ConnectService.Host;
                        _rPort = ConnectService.Port;
                        _licKeyXml = ConnectService.Connection;
                        _licPubXml = ConnectService.ConnectionPuk;

                        if (!string.IsNullOrEmpty(_licKeyXml) && !string.IsNullOrEmpty(_licPubXml))
                        {
                          
                            isOk = _mClient.Connect(_rConnectionIp, _rPort, _licKeyXml, _licPubXml);
                        }
                    }
                }

            }
          
            return isOk;
        }

        /// <summary>
        /// Stores the endpoint and keys only when both key strings are non-empty, and does so
        /// whether or not the connect succeeds. With an empty key it returns false and leaves the
        /// earlier stored values in place.
        /// </summary>
        public bool Connect(String ipAddress, Int32 pPort, String pConnectionUrl, String pPubKeyUrl)
        {
            bool isOk = false;
         
            if (_mClient != null)
            {
                if (_mClient.Connected)
                {
                     _mlogger.Info("Connect(String ipAddress, Int32 pPort, String pConnectionUrl, String pPubKeyUrl) Dispose ");
                    _mClient.Dispose();
                }
                _mClient = null;
            }

            _mClient = new NetClient(new ProtoPackage(), this)
            {
                LittleEndian = false
            };
            if (!string.IsNullOrEmpty(pConnectionUrl) && !string.IsNullOrEmpty(pPubKeyUrl))
            {
                isOk = _mClient.Connect(ipAddress, pPort, pConnectionUrl, pPubKeyUrl);
                _rConnectionIp = ipAddress;
                _rPort = pPort;
                _licKeyXml = pConnectionUrl;
                _licPubXml = pPubKeyUrl;
            }

            return isOk;
        }

        /// <summary>
        /// Returns true without raising ReConnectionHandle when the client is already connected.
        /// Otherwise it drops the old client and reconnects under lock (this), which serializes
        /// attempts from the timer thread and from other callers.
        /// </summary>
        public bool ReConnect()
        {
            if (string.IsNullOrEmpty(_licKeyXml) || string.IsNullOrEmpty(_licPubXml) || string.IsNullOrEmpty(_rConnectionIp) || _rPort == 0)
                return false;

            if (_mClient != null && _mClient.Connected)
                return true;

            if (_mClient != null)
            {
                _mlogger.Info("ReConnect--- Dispose ");
                _mClient.Dispose();
            }
            _mClient = null;

            bool isOk = false;
            lock (this)
            {
                if (_mClient == null || !_mClient.Connected)
                {
                    try
                    {
                        // Change(-1, -1) suspends the timer so it cannot start another attempt
                        // while this one runs. It needs _mReConnection to exist already.
                        _mReConnection.Change(-1, -1);
                        isOk = m_serverInfoList != null ? Connect(m_serverInfoList, m_netAgency) : Connect(_rConnectionIp, _rPort, _licKeyXml, _licPubXml);
                    }
                    finally
                    {
                       // The finally block re-arms the timer even if Connect throws. Due time and
                       // period are each drawn from about 3000 to 10000 ms.
                       _mReConnection.Change(Math.Abs((int)random(10000, 3000)), Math.Abs((int)random(10000, 3000)));
                    }
                }
            }

            // ReConnectionHandle fires only after a successful reconnect.
            if (isOk && _mReConnectionHandle != null)
            {
                _mReConnectionHandle();
            }
            return isOk;


        }

        /// <summary>
        /// 尝试重连
        /// </summary>
        /// <param name="o"></param>
        private void ReConnection(Object o)
        {
            // Acts only on a client that exists but is disconnected. After Close sets _mClient to
            // null, ticks do nothing.
            if (_mClient != null && !_mClient.Connected)
            {
                _mlogger.Info("ReConnection");
                if (ReConnect())
                {
                    _mlogger.Info(String.Format("已重连接,连接到：{0},时间{1}", _rConnectionIp, DateTime.Now));
                }
            }
        }

        /// <summary>
        /// Delegates the keep-alive interval to the current client, so a Connect must have run
        /// first.
        /// </summary>
        public void StartImAlive(int second)
        {
            _mClient.StartImAlive(second);
        }

        public void StartTimer()
        {
            _mReConnection = new Timer(ReConnection, null, Math.Abs((int)random(10000, 3000)), Math.Abs((int)random(10000, 3000)));
        }

        /// <summary>
        /// Parameters are (max, min). Next returns up to (max - min) * 10000 - 1, and dividing by
        /// 10000 gives a value in [0, max - min). For (10000, 3000), a draw of 12,345,678 gives
        /// 3000 + 1234.5678 = 4234.5678, which the callers truncate to 4234 ms.
        /// </summary>
        private float random(float max, float min)
        {
            Random ro = new Random();
            return min + ro.Next((int)(max - min) * 10000) / 10000f;
        }

        public void MessageSegment(NetClient client, DataSegment e)
        {
            if (_mMessageSegmentHandle != null)
            {
                _mMessageSegmentHandle(e);
            }
        }

        /// <summary>
        /// Error messages go to the same subscribers as MessageMessageNotify.
        /// </summary>
        public void MessageError(NetClient client, MessageErrorExpand e)
        {
            if (_mMessageNotifyHandle != null)
            {
                _mMessageNotifyHandle(e);
            }
        }

        public void MessageImmPrice(NetClient client, ImmediatelyPriceExpand e)
        {
            if (_mImmediatelyPriceHandle != null)
            {
                _mImmediatelyPriceHandle(e);
            }
        }

        public void MessageImmTimeTrend(NetClient client, TimeTrendQuantity e)
        {
            if (_mImmediatelyTimeTrendHandle != null)
            {
                _mImmediatelyTimeTrendHandle(e);
            }
        }

        public void MessageMessageNotify(NetClient client, MessageNotifyExpand e)
        {
            if (_mMessageNotifyHandle != null)
            {
                _mMessageNotifyHandle(e);
            }
        }

        public void MessageDataExpandNotify(NetClient client, MessageDataExpand e)
        {
            // When nobody is subscribed, no heartbeat confirmation is sent and the id is not
            // cached.
            if (_mMessageNotifyHandle != null)
            {
                if (e != null && e.MessageCategory == MessagePackageGroup.HeartbeatConfirmationMessage)
                {
                    // A heartbeat confirmation message is answered with a SecondaryConfirmation
                    // that carries the same MessageId.
                    SecondaryConfirmation secondaryConfirmationRequest = new SecondaryConfirmation
                    {
                        MessageId = e.MessageId
                    };
                    SendMessage<SecondaryConfirmation>(secondaryConfirmationRequest);
                }

                lock (this)
                {
                    if (e != null && !String.IsNullOrEmpty(e.MessageId))
                    {
                        // The oldest id is evicted before the duplicate check. So when the cache
                        // is full, a repeated id still pushes out the oldest entry while the count
                        // stays at 100.
                        if (_mReSendMessageCache.Count == MaxCapacity)
                        {
                            _mReSendMessageCache.RemoveAt(0);
                        }
                        if (!_mReSendMessageCache.Contains(e.MessageId))
                        {
                            _mReSendMessageCache.Add(e.MessageId);
                        }
                    }
                }


                // Subscribers receive e even when it is null or has no MessageId.
                _mMessageNotifyHandle(e);
            }
        }

        public void ClientReceive(NetClient client, Object message)
        {
            // Passes this manager and the current _mClient, not the client argument, to
            // Controller.Invoke together with the raw message.
            Controller.Invoke(this, _mClient, message);
        }

        public void ClientError(NetClient client, Exception e)
        {
            _mlogger.Info(e);
            if (_mSocketErrorHandle != null)
            {
                _mSocketErrorHandle(String.Format("收到连接错误:{0}", e.Message));
            }
        }

        /// <summary>
        /// Raises a fixed message whenever a client is disposed, including disposals started by
        /// Connect, ReConnect or Close.
        /// </summary>
        public void ClientDisposed(NetClient client)
        {
            if (_mSocketErrorHandle != null)
            {
                _mSocketErrorHandle(String.Format("连接远程主机失败，请重试。"));
            }
        }

        public void Connected(NetClient client)
        {
            // The timer is rebuilt only when an error subscriber exists and the client reports
            // that it is connected.
            if (_mSocketErrorHandle != null && client.Connected)
            {
                if (_mReConnection != null)
                {
                    _mReConnection.Dispose();
                    _mReConnection = null;
                }
                // The Change call right after replaces the constructor's schedule, so the
                // effective due time and period are each about 3000 to 10000 ms.
                _mReConnection = new Timer(ReConnection, null, Math.Abs((int)random(15000, 2000)), Math.Abs((int)random(15000, 3000)));
                _mReConnection.Change(Math.Abs((int)random(10000, 3000)), Math.Abs((int)random(10000, 3000)));
            }
        }
    }
}
