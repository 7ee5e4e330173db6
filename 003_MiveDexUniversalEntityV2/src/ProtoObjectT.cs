/*
 * Generic ProtoObject that holds one typed Value as protobuf member 1. ValueImpl connects Value to
 * the untyped base, and setting it with a value of another type fails at the cast.
 */
using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 带类型的 ProtoObject 值
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class ProtoObject<T> : ProtoObject
    {
        public ProtoObject()
        {
        }

        public ProtoObject(T value)
        {
            Value = value;
        }

        /// <summary>
        /// 值
        /// </summary>
        [ProtoMember(1)]
        public new T Value { get; set; }

        protected override object ValueImpl
        {
            get { return Value; }
            set { Value = (T)value; }
        }
    }
}
