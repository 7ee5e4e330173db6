/*
 * Keeps named lists of platform data in memory behind one lock on the dictionary. Add and Get copy
 * the lists on the way in and on the way out. Append extends the stored list in place.
 */
using System.Collections.Generic;
using MiveDex.UniversalV2;

namespace MiveDex.UPracticalClientV2
{
    /// <summary>
    /// 客户端本地缓存：按名称保存平台数据列表（线程安全）
    /// </summary>
    public class ClientCache
    {
        private readonly Dictionary<string, List<IPlatformBase>> _items = new Dictionary<string, List<IPlatformBase>>();

        /// <summary>
        /// 保存（替换）一个列表
        /// </summary>
        public void Add(string key, IList<IPlatformBase> list)
        {
            lock (_items)
            {
                // This replaces any earlier list under the key. Because it is copied, later
                // changes to the caller's list don't reach the cache.
                _items[key] = new List<IPlatformBase>(list);
            }
        }

        /// <summary>
        /// 追加到已有列表，没有则新建
        /// </summary>
        public void Append(string key, IList<IPlatformBase> list)
        {
            lock (_items)
            {
                List<IPlatformBase> old;
                if (_items.TryGetValue(key, out old))
                {
                    // Duplicates are kept: [a, b] appended with [b, c] becomes [a, b, b, c].
                    old.AddRange(list);
                }
                else
                {
                    _items[key] = new List<IPlatformBase>(list);
                }
            }
        }

        /// <summary>
        /// 取出列表的副本，没有返回 null
        /// </summary>
        public IList<IPlatformBase> Get(string key)
        {
            lock (_items)
            {
                List<IPlatformBase> list;
                // The copy lets the caller iterate or change the result after the lock is
                // released.
                return _items.TryGetValue(key, out list) ? new List<IPlatformBase>(list) : null;
            }
        }

        public void Remove(string key)
        {
            lock (_items)
            {
                // An absent key is ignored.
                _items.Remove(key);
            }
        }

        public void RemoveAll()
        {
            lock (_items)
            {
                _items.Clear();
            }
        }
    }
}
