/*
 * Keeps the most recent items, up to a fixed capacity, in a linked list with the newest at the
 * front. Add, the indexer and enumeration all lock on that list, and Add drops the oldest item
 * once the count passes the capacity.
 */
using System.Collections;
using System.Collections.Generic;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 定长先进先出缓冲：索引 0 为最新加入的元素，满时丢弃最旧的元素
    /// </summary>
    public class FifoBuffer<T> : IEnumerable<T>
    {
        private readonly int _capacity;
        private readonly LinkedList<T> _items = new LinkedList<T>();

        public FifoBuffer(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// 加入最新元素
        /// </summary>
        public void Add(T item)
        {
            lock (_items)
            {
                _items.AddFirst(item);
                // With capacity 3, adding a, b, c, d leaves d, c, b. A capacity of zero or less
                // keeps nothing, because each added item is removed again at once.
                if (_items.Count > _capacity)
                {
                    _items.RemoveLast();
                }
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get
            {
                lock (_items)
                {
                    if (index < 0 || index >= _items.Count)
                    {
                        throw new System.ArgumentOutOfRangeException("index");
                    }
                    var node = _items.First;
                    // Walks forward from the newest node, so reading index n takes n steps.
                    for (var i = 0; i < index; i++)
                    {
                        node = node.Next;
                    }
                    return node.Value;
                }
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            lock (_items)
            {
                // Copies the items under the lock, so callers enumerate a snapshot that later Add
                // calls do not change.
                return new List<T>(_items).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
