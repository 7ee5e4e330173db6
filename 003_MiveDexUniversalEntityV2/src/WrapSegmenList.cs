using System.Collections.Generic;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 窗口，服务之间传输 消息定义区
    /// </summary>
    public sealed class WrapSegmenList : IEnumerable<WrapSegmen>, ISegment
    {
        /// <summary>
        /// At most one segment is held per DataTablesType. The capacity of 32 is only an initial
        /// size, not a limit.
        /// </summary>
        private readonly Dictionary<TsNetDataTablesType, WrapSegmen> _list = new Dictionary<TsNetDataTablesType, WrapSegmen>(32);

        /// <summary>
        /// Add An Segment Object
        /// </summary>
        /// <param name="pSegmen"> An Segment Object</param>
        /// <returns>true added or false</returns>
        public bool Add(WrapSegmen pSegmen) 
        {
            if (_list.ContainsKey(pSegmen.DataTablesType))
            {
                return false;
            }

            _list.Add(pSegmen.DataTablesType, pSegmen);
            return true;
        }

        /// <summary>
        /// Current count of segment
        /// </summary>
        public int Count
        {
            get { return _list.Count; } 
        }



        /// <summary>
        /// 删除一个Segment
        /// </summary>
        /// <param name="pTablesType">GOODSINFOTABLE</param>
        /// <returns>true removed or false</returns>
        public bool Remove(TsNetDataTablesType pTablesType)
        {
            // This returns false when the type is absent. The ContainsKey check does not change
            // that result, because Dictionary.Remove also returns false.
            return _list.ContainsKey(pTablesType) && _list.Remove(pTablesType);
        }

        #region Implementation of IEnumerable

        /// <summary>
        /// 枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator<WrapSegmen> GetEnumerator()
        {
            // This enumerates the dictionary values, so the order is not guaranteed to match
            // insertion order.
            return _list.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
