/*
 * Lets values of several types share one protobuf-net dictionary. ProtoDictionary stores each
 * value as a ProtoObject: byte arrays, strings, string lists, entities and entity lists are
 * wrapped in ProtoObject<T>, and a MessagePackage is kept as it is. ProtoObject is the abstract
 * root. Its ProtoInclude list names each concrete subclass, and its Value property reads and
 * writes the payload through the subclass's ValueImpl.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using MiveDex.UniversalV2;
using System.Runtime.Serialization;
using ProtoBuf.Meta;

namespace MiveDex.UniversalEntityV2
{
    /// <exclude/>
    public class ProtoDictionary<TKey> : Dictionary<TKey, ProtoObject>
    {
        public ProtoDictionary()
        {
        }

        /// <summary>
        /// Lets the runtime's ISerializable-based serialization rebuild the dictionary through
        /// Dictionary's own serialization constructor.
        /// </summary>
        protected ProtoDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Each value is kept as a typed ProtoObject, a MessagePackage as itself, so that protobuf-net can serialize
        /// a dictionary of mixed value types. Like Dictionary.Add, it throws on a duplicate key.
        /// </summary>
        public void Add(TKey key, byte[] value)
        {
            base.Add(key, new ProtoObject<byte[]>(value));
        }

        public void Add(TKey key, string value)
        {
            base.Add(key, new ProtoObject<string>(value));
        }

        public void Add(TKey key, List<string> value)
        {
            base.Add(key, new ProtoObject<List<string>>(value));
        }

        public void Add(TKey key, IIPlatformEntity value)
        {
            base.Add(key, new ProtoObject<IIPlatformEntity>(value));
        }

        public void Add(TKey key, List<IIPlatformEntity> value)
        {
            base.Add(key, new ProtoObject<List<IIPlatformEntity>>(value));
        }

        public void Add(TKey key, MessagePackage value)
        {
            // A MessagePackage is already a ProtoObject, so it goes in without a wrapper.
            base.Add(key, value);
        }
    }
    
    /// <summary>
    /// Tags 12 to 17 record which concrete subclass was written, so protobuf-net reads back the
    /// same wrapper type. Changing or reusing a tag breaks data written with the old numbers.
    /// </summary>
    [Serializable]
    [ProtoContract(SkipConstructor = false)]
    [ProtoInclude(12, typeof(ProtoObject<string>))]
    [ProtoInclude(13, typeof(ProtoObject<List<string>>))]
    [ProtoInclude(14, typeof(ProtoObject<IIPlatformEntity>))]
    [ProtoInclude(15, typeof(ProtoObject<List<IIPlatformEntity>>))]
    [ProtoInclude(16, typeof(ProtoObject<byte[]>))]
    [ProtoInclude(17, typeof(MessagePackage))]
    public abstract class ProtoObject
    {
        protected abstract object ValueImpl
        {
            get;
            set;
        }

        /// <summary>
        /// T is inferred from the argument, so Create("x") yields a ProtoObject&lt;string&gt;.
        /// </summary>
        public static ProtoObject<T> Create<T>(T value)
        {
            return new ProtoObject<T>(value);
        }

        public object Value
        {
            set { ValueImpl = value; }
            get { return ValueImpl; }
        }
    }
}
