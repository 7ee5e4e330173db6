using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 手数对应的金额
    /// </summary>
    [Serializable]
    public class QuantityCollection : IComparable
    {
        /// <summary>
        /// A lot-size choice paired with its display text.
        /// </summary>
        private int _mQuantity;
        private string _mText;

        public QuantityCollection()
        {
            // The parameterless constructor defaults to 10 lots with null text.
            this._mQuantity = 10;
        }

        public QuantityCollection(int quantity, string quantityText)
        {
            this._mQuantity = quantity;
            this.QuantityText = quantityText;
        }

        /// <summary>
        /// 手数数量
        /// </summary>
        public int Quantity
        {
            get { return _mQuantity; }
            set { _mQuantity = value; }
        }

        /// <summary>
        /// 返回对应显示大小信息
        /// </summary>
        public string QuantityText
        {
            get { return _mText; }
            set { this._mText = value; }
        }

        /// <summary>
        /// Orders by Quantity when obj is a QuantityCollection. Everything else,
        /// including null or a different type, gives 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            QuantityCollection model = obj as QuantityCollection;
            if (model != null)
            {
                return this.Quantity.CompareTo(model.Quantity);
            }
            else
            {
                return 1;
            }
        }
    }
}
