/*
 * A Dictionary marked serializable. The protected constructor passes deserialization data to the
 * base Dictionary so that serialized instances can be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 可序列化的字典
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public SerializableDictionary()
        {
        }

        protected SerializableDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
