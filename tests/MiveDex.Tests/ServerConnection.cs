using System;
using System.Collections.Concurrent;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UPracticalClientV2.beetlenp;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>A NetClient connected to a stand-in TradeServer started in-process on a free loopback port;
    /// every message the client receives is queued for Next.</summary>
    public abstract class ServerConnection : IDisposable, INetClientHandler
    {
        protected static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
        private readonly BlockingCollection<object> _received = new BlockingCollection<object>();
        protected readonly TradeServer.TradeServer _server;
        protected readonly NetClient _client;

        protected ServerConnection(TradeServer.TradeServer server)
        {
            _server = server;
            _client = new NetClient(new ProtoPackage(), this) { LittleEndian = false };
            Assert.True(_client.Connect("127.0.0.1", _server.Port, "key", "pub"));
        }

        public void Dispose()
        {
            _client.Dispose();
            _server.Dispose();
        }

        /// <summary>The next received message of type T matching the condition, within the wait.</summary>
        protected T Next<T>(Func<T, bool> match) where T : class
        {
            DateTime end = DateTime.Now + Wait;
            object message;
            while (_received.TryTake(out message, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
            {
                var typed = message as T;
                if (typed != null && match(typed))
                {
                    return typed;
                }
            }
            throw new TimeoutException("no " + typeof(T).Name + " within " + Wait);
        }

        void INetClientHandler.ClientReceive(NetClient client, object message) { Controller.Invoke(this, client, message); }
        void INetClientHandler.ClientError(NetClient client, Exception e) { }
        void INetClientHandler.ClientDisposed(NetClient client) { }
        void INetClientHandler.Connected(NetClient client) { }
        void INetClientHandler.MessageSegment(NetClient client, DataSegment e) { _received.Add(e); }
        void INetClientHandler.MessageError(NetClient client, MessageErrorExpand e) { _received.Add(e); }
        void INetClientHandler.MessageImmPrice(NetClient client, ImmediatelyPriceExpand e) { _received.Add(e); }
        void INetClientHandler.MessageImmTimeTrend(NetClient client, TimeTrendQuantity e) { _received.Add(e); }
        void INetClientHandler.MessageMessageNotify(NetClient client, MessageNotifyExpand e) { _received.Add(e); }
        void INetClientHandler.MessageDataExpandNotify(NetClient client, MessageDataExpand e) { _received.Add(e); }
    }
}
