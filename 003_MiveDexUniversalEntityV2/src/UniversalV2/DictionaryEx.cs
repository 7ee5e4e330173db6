/*
 * Wraps a Dictionary that maps keys to untyped values. Add overwrites an existing key instead of
 * throwing, and the indexer hands back the key together with its value as a pair.
 */
using System.Collections;
using System.Collections.Generic;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 以枚举等为键、值为任意对象的字典；索引器返回键值对，取其 Value
    /// </summary>
    public class DictionaryEx<TKey> : IEnumerable<KeyValuePair<TKey, object>>
    {
        private readonly Dictionary<TKey, object> _items = new Dictionary<TKey, object>();

        /// <summary>
        /// 加入或替换一项
        /// </summary>
        public void Add(TKey key, object value)
        {
            _items[key] = value;
        }

        public ICollection<TKey> Keys
        {
            get { return _items.Keys; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public KeyValuePair<TKey, object> this[TKey key]
        {
            // Reads the inner dictionary directly, so a missing key throws KeyNotFoundException
            // instead of returning an empty pair.
            get { return new KeyValuePair<TKey, object>(key, _items[key]); }
        }

        public IEnumerator<KeyValuePair<TKey, object>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
