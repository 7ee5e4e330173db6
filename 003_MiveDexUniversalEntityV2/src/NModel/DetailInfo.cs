/*
 * Holds a quote summary: latest, open, highest, lowest, average and previous-close prices, plus
 * bid and ask quantities. Each setter raises change notifications for its own property. UpDown,
 * Increase, Total and Money are computed on read from the stored fields, so every setter that
 * feeds one of them also raises notifications under those computed names. Only the stored values
 * carry protobuf tags; the computed values are rebuilt from them on read after deserialization.
 */
namespace MiveDex.UniversalEntityV2.NModel
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// UseProtoMembersOnly restricts serialization to properties with a ProtoMember tag.
    /// SkipConstructor makes protobuf-net create instances without running a constructor.
    /// </summary>
    [ProtoContractAttribute(UseProtoMembersOnly = true,
        SkipConstructor = true)]
    [Serializable]
    public class DetailInfo : INotifyPropertyChanged
    {
        private decimal m_latestPrice;
        /// <summary>
        /// Tag numbers identify fields on the wire, so changing a number breaks reading data
        /// written under the old one.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = true)]
        public decimal LatestPrice
        {
            get { return m_latestPrice; }
            set
            {
                // The latest price is an input to UpDown and Increase, so both are announced
                // together with it.
                if (value != m_latestPrice)
                {
                    m_latestPrice = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("LatestPrice"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("UpDown"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Increase"));
                }
            }
        }

        private decimal m_OpenPrice;
        [ProtoMemberAttribute(2, IsRequired = true)]
        public decimal OpenPrice
        {
            get { return m_OpenPrice; }
            set
            {
                // The open price is the other input to UpDown and Increase, so those two are
                // raised here as well.
                if (value != m_OpenPrice)
                {
                    m_OpenPrice = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("OpenPrice"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("UpDown"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Increase"));
                }
            }
        }

        private decimal m_upDown;
        public decimal UpDown
        {
            // This is the absolute move since the open. For example, a latest price of 10.5 and an
            // open of 10 give 0.5, and the result is negative when trading below the open.
            get { return (m_latestPrice) - (m_OpenPrice); }
        }

        private decimal m_highestPrice;
        [ProtoMemberAttribute(4, IsRequired = true)]
        public decimal HighestPrice
        {
            get { return m_highestPrice; }
            set
            {
                if (value != m_highestPrice)
                {
                    m_highestPrice = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("HighestPrice"));
                }
            }
        }

        private decimal m_increase;
        public decimal Increase
        {
            get
            {
                // The result is a fraction, not a percent: an open of 10 and an UpDown of 0.5
                // return 0.05. A zero or negative open price returns 0 instead of dividing.
                if (OpenPrice > 0)
                    return UpDown / OpenPrice;
                else
                    return 0;
            }
        }

        private decimal m_lowestPrice;
        [ProtoMemberAttribute(6, IsRequired = true)]
        public decimal LowestPrice
        {
            get { return m_lowestPrice; }
            set
            {
                if (value != m_lowestPrice)
                {
                    m_lowestPrice = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("LowestPrice"));
                }
            }
        }

        private decimal m_averagePrice;
        [ProtoMemberAttribute(7, IsRequired = true)]
        public decimal AveragePrice
        {
            get { return m_averagePrice; }
            set
            {
                if (value != m_averagePrice)
                {
                    m_averagePrice = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("AveragePrice"));
                    // Money is derived from AveragePrice, so it is announced whenever the average
                    // changes.
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Money"));
                }
            }
        }

        private decimal m_yesterdayClosePrice;
        [ProtoMemberAttribute(8, IsRequired = true)]
        public decimal YesterdayClosePrice
        {
            get { return m_yesterdayClosePrice; }
            set
            {
                if (value != m_yesterdayClosePrice)
                {
                    m_yesterdayClosePrice = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("YesterdayClosePrice"));
                }
            }
        }

        private decimal m_total;
        public decimal Total
        {
            // Total adds both sides; for example, a bid of 300 and an ask of 200 give 500.
            get { return BidQuantity + AskQuantity; }
        }

        private decimal m_money;
        public decimal Money
        {
            // Money is Total times AveragePrice, so 500 at an average of 10 gives 5000. It changes
            // with either quantity or with the average, which is why all three of those setters
            // raise it.
            get { return Total * AveragePrice; }
        }

        private decimal m_bidQuantity;
        [ProtoMemberAttribute(11, IsRequired = true)]
        public decimal BidQuantity
        {
            get { return m_bidQuantity; }
            set
            {
                // Bid quantity feeds Total and, through it, Money; both are re-announced.
                // AskQuantity mirrors this.
                if (value != m_bidQuantity)
                {
                    m_bidQuantity = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("BidQuantity"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Total"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Money"));
                }
            }
        }

        private decimal m_askQuantity;
        [ProtoMemberAttribute(12, IsRequired = true)]
        public decimal AskQuantity
        {
            get { return m_askQuantity; }
            set
            {
                if (value != m_askQuantity)
                {
                    m_askQuantity = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("AskQuantity"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Total"));
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Money"));
                }
            }
        }

        /// <summary>
        /// The sender argument is ignored and the event always carries this instance. With no
        /// subscribers nothing is raised.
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
