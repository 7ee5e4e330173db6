// Stand-in for the trading server, which cannot be had. A console program that listens on 127.0.0.1
// (port from tradeserver.xml), keeps the accounts, goods and prices of its settings in memory and
// answers the client from that state, with the frames of ProtoPackage (shared with the client
// through part 003).
//   Usage: TradeServer.exe [port] [settings.xml]     (port 0 picks a free port)
// Every private method "void On(Session, T)" of this partial class answers the messages of type T;
// more message types are answered by adding On methods in further partial files. Hooks for them:
// AddLoginTables (data sent at login before the login record) and OnQuote (called on every quote).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using MiveDex.UniversalEntityV2;
using MiveDex.UPracticalClientV2.beetlenp;

namespace TradeServer
{
    public sealed partial class TradeServer : IDisposable
    {
        private readonly Dictionary<Type, MethodInfo> _handlers;
        private readonly List<Session> _sessions = new List<Session>();
        private readonly ManualResetEvent _stopping = new ManualResetEvent(false);
        private TcpListener _listener;

        public TradeServer(ServerSettings settings)
        {
            Settings = settings;
            TypesRegisterList.Instance.Register(typeof(DataSegment).Assembly);
            _handlers = GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(m => m.Name == "On" && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType == typeof(Session))
                .ToDictionary(m => m.GetParameters()[1].ParameterType);
        }

        public ServerSettings Settings { get; private set; }

        /// <summary>The port listened on (the chosen one when the settings say 0).</summary>
        public int Port { get; private set; }

        public static void Main(string[] args)
        {
            TradeServer server = Run(args);
            Log("listening on 127.0.0.1:{0}", server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads the settings (tradeserver.xml beside the program unless a path is given),
        /// applies a port given as argument, and starts listening.</summary>
        public static TradeServer Run(params string[] args)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tradeserver.xml");
            int port = -1;
            foreach (string arg in args)
            {
                int number;
                if (int.TryParse(arg, out number))
                {
                    port = number;
                }
                else
                {
                    path = arg;
                }
            }
            ServerSettings settings = ServerSettings.Load(path);
            if (port >= 0)
            {
                settings.Port = port;
            }
            var server = new TradeServer(settings);
            server.Start();
            return server;
        }

        /// <summary>Makes up the price history, then accepts connections and starts quoting.</summary>
        public void Start()
        {
            var random = new Random();
            foreach (Goods goods in Settings.Goods)
            {
                goods.Init(Settings.HistoryDays, Settings.OpenMinutes, new Random(random.Next()));
            }
            _listener = new TcpListener(IPAddress.Loopback, Settings.Port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = "TradeServer accept" }.Start();
            new Thread(Quote) { IsBackground = true, Name = "TradeServer quotes" }.Start();
        }

        public void Dispose()
        {
            _stopping.Set();
            _listener.Stop();
            foreach (Session session in Sessions(false))
            {
                session.Close("server stopped");
            }
        }

        /// <summary>Runs the On method for the message's type; a message with none is logged and dropped.</summary>
        public void Handle(Session session, object message)
        {
            MethodInfo handler;
            if (!_handlers.TryGetValue(message.GetType(), out handler))
            {
                Log("{0}: no handler for {1}", session.RemoteAddress, message.GetType().Name);
                return;
            }
            try
            {
                handler.Invoke(this, new[] { session, message });
            }
            catch (TargetInvocationException e)
            {
                Log("{0}: {1} failed: {2}", session.RemoteAddress, message.GetType().Name, e.InnerException);
                session.Send(Error(e.InnerException.Message));
            }
        }

        /// <summary>Called by a session once its connection is gone.</summary>
        public void Ended(Session session, string reason)
        {
            lock (_sessions)
            {
                _sessions.Remove(session);
            }
            if (session.Account != null)
            {
                AddHistory(session, 2);
            }
            Log("{0}: closed ({1})", session.RemoteAddress, reason);
        }

        /// <summary>The open sessions, or only the logged-in ones.</summary>
        public List<Session> Sessions(bool loggedIn)
        {
            lock (_sessions)
            {
                return _sessions.Where(s => !loggedIn || s.Account != null).ToList();
            }
        }

        /// <summary>Sends the message to every logged-in session.</summary>
        public void Broadcast(object message)
        {
            foreach (Session session in Sessions(true))
            {
                session.Send(message);
            }
        }

        public Account FindAccount(string id)
        {
            lock (Settings.Accounts)
            {
                return Settings.Accounts.FirstOrDefault(a => string.Equals(a.Id, id, StringComparison.OrdinalIgnoreCase));
            }
        }

        public Goods FindGoods(int id)
        {
            return Settings.Goods.FirstOrDefault(g => g.Id == id);
        }

        public static MessageErrorExpand Error(string text)
        {
            return new MessageErrorExpand { MessageId = Guid.NewGuid().ToString("N"), MessageContent = text };
        }

        public static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient tcp = _listener.AcceptTcpClient();
                    try
                    {
                        var session = new Session(this, tcp);
                        lock (_sessions)
                        {
                            _sessions.Add(session);
                        }
                        Log("{0}: connected", session.RemoteAddress);
                        session.Start();
                    }
                    catch (Exception e)
                    {
                        // the client went away before its session began
                        Log("connection dropped: {0}", e.Message);
                        tcp.Close();
                    }
                }
            }
            catch (Exception e)
            {
                if (!_stopping.WaitOne(0))
                {
                    Log("accept stopped: {0}", e.Message);
                }
            }
        }
    }
}
