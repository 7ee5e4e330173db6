/*
 * Reports the outcome of a login check as an action, a numeric status and a message, serialized
 * straight from its private fields.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.Net
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Serializable()]
    public sealed class UserLoginCheck : IIPlatformEntity
    {
        private DataAction _action;
        public DataAction Action
        {
            set { _action = value; }
            get { return _action; }
        }

        private int _status;
        public int Status
        {
            set { _status = value; }
            get { return _status; }
        }

        private string _message;
        public string Message
        {
            set { _message = value; }
            get { return _message; }
        }

        /// <summary>
        /// Runs for new instances and also before protobuf-net fills a deserialized one, because
        /// the contract does not skip constructors.
        /// </summary>
        public UserLoginCheck()
        {
            Action = DataAction.Notify;
        }
    }
}
