using System;

namespace MiveDex.UniversalEntityV2.ViewModel
{
    /// <summary>
    /// ClientToleranceGrid View
    /// </summary>
    [Serializable]
    public sealed class ViewOdrQuantity : IComparable
    {
        /// <summary>
        /// The numeric spread quantity that CompareTo uses. QuantityText is only its display form.
        /// </summary>
        private int _mQuantity;

        /// <summary>
        /// 点差数量
        /// </summary>
        public int Quantity
        {
            get
            {
                return _mQuantity;
            }
            set
            {
                _mQuantity = value;
            }
        }

        /// <summary>
        /// This starts as an empty string, so binding shows nothing instead of null.
        /// </summary>
        private string _mQuantityText = string.Empty;

        /// <summary>
        /// 存放点数
        /// </summary>
        public string QuantityText
        {
            get
            {
                return _mQuantityText;
            }
            set
            {
                _mQuantityText = value;
            }
        }

        /// <summary>
        /// 比较数量
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // A null argument or one of another type gives 0.
            var c = obj as ViewOdrQuantity;
            // This orders by Quantity, larger first: positive when the other item's Quantity is larger,
            // negative when it is smaller, and 0 when the values are equal.
            if (c != null)
            {
                return c.Quantity.CompareTo(Quantity);
            }

            return 0;
        }
    }
}
