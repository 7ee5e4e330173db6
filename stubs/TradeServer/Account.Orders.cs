// Part of the stand-in for the trading server (which cannot be had): an account's orders, histories
// and money moves, kept in memory and changed only under lock (account). Balance is the available
// money (the client's 可用预付款); margin moves from it to Occupied (open positions) or Frozen
// (pending limit orders), so Balance + Occupied + Frozen is the account's total.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;

namespace TradeServer
{
    public sealed partial class Account
    {
        [XmlIgnore] public List<Odr_PositionOrder> Positions { get; } = new List<Odr_PositionOrder>();
        [XmlIgnore] public List<Odr_LimitOrder> Limits { get; } = new List<Odr_LimitOrder>();
        [XmlIgnore] public List<Odr_CloseOrder> Closed { get; } = new List<Odr_CloseOrder>();
        [XmlIgnore] public List<Odr_DeliveryOrder> Deliveries { get; } = new List<Odr_DeliveryOrder>();
        [XmlIgnore] public List<FundMove> Moves { get; } = new List<FundMove>();
        [XmlIgnore] public List<Odr_PositionOrderOvernightInterest> Interests { get; } = new List<Odr_PositionOrderOvernightInterest>();
        [XmlIgnore] public List<Odr_PositionOrderSettlementHistory> Settlements { get; } = new List<Odr_PositionOrderSettlementHistory>();
        [XmlIgnore] public List<Odr_StopProfitAndLossHistory> StopChanges { get; } = new List<Odr_StopProfitAndLossHistory>();

        /// <summary>Moves money and records the move: occupied and frozen are the margin taken (negative:
        /// released); profit and deposit add to the available money, commission and interest take from it.</summary>
        public void Move(string type, string orderNum, decimal occupied, decimal frozen, decimal profit = 0, decimal commission = 0, decimal interest = 0, decimal deposit = 0)
        {
            var move = new FundMove { Time = DateTime.Now, Type = type, OrderNum = orderNum ?? string.Empty, Deposit = deposit, Profit = profit, Commission = commission, Interest = interest };
            move.Amount = move.Change - occupied - frozen;
            Balance += move.Amount;
            Occupied += occupied;
            Frozen += frozen;
            move.Balance = Balance;
            move.Occupied = Occupied;
            move.Frozen = Frozen;
            Moves.Add(move);
        }
    }

    /// <summary>One change of an account's money, with the account's figures after it.</summary>
    public sealed class FundMove
    {
        public DateTime Time;
        public string Type, OrderNum;
        /// <summary>Change of the available money.</summary>
        public decimal Amount;
        public decimal Deposit, Profit, Commission, Interest;
        public decimal Balance, Occupied, Frozen;

        /// <summary>Change of the account's total (margin moves leave it alone).</summary>
        public decimal Change
        {
            get { return Deposit + Profit - Commission - Interest; }
        }
    }
}
