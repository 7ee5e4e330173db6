/*
 * Holds a named price-and-quantity entry with an integer id. It raises change notifications so
 * that bound views refresh when the name, price or quantity is given a different value.
 */
namespace MiveDex.UniversalEntityV2.NModel
{
    #region Using Directives

    using System;
    using System.ComponentModel;

    #endregion

    public class AskBid : INotifyPropertyChanged
    {
        private Int32 m_id;
        /// <summary>
        /// Id is stored without raising PropertyChanged, so views bound to it are not told when it
        /// is reassigned.
        /// </summary>
        public Int32 Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_name;

        public string Name
        {
            get { return m_name; }
            set
            {
                // The equality guard means that assigning the current value raises no event; Price
                // and Quantity follow the same rule.
                if (value != m_name)
                {
                    m_name = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        private decimal m_price;

        public decimal Price
        {
            get { return m_price; }
            set
            {
                if (value != m_price)
                {
                    m_price = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Price"));
                }
            }
        }

        private decimal m_quantity;

        public decimal Quantity
        {
            get { return m_quantity; }
            set
            {
                if (value != m_quantity)
                {
                    m_quantity = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Quantity"));
                }
            }
        }

        /// <summary>
        /// The sender argument is ignored and the event is raised with this instance as sender.
        /// Nothing happens when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
