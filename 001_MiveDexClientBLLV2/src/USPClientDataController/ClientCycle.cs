/*
 * Turns a quote time into the start of the candle period it falls in. There is one subclass per
 * period: 1, 5, 15 and 30 minutes, 1, 2 and 4 hours, day, week and month. Each subclass also
 * returns a name string from SaveOrUpdateCondition and a Capacity value. Minute and hour periods
 * round the clock down by integer division. Day, week and month read the logged-in user's client
 * config. When it has an opening time, they shift by OpenCloseTimeHelper.TimeStamp, the minutes
 * from midnight to the market opening, so those periods start at the opening. OpenCloseTimeHelper
 * also works out the opening and closing times around a given time.
 */
using System;
using MiveDex.UniversalEntityV2;
using MiveDex.PermissionsV2;
namespace MiveDex.ClientBLLV2.USPClientDataController
{
    /// <summary>
    /// The base returns the time unchanged, a capacity of 1200 and an empty name. Each subclass
    /// rounds first and then passes the result to the base.
    /// </summary>
    abstract class CalculateCondition
    {
        const int MCapacity = 1200;
        /// <summary>
        /// 周期时间计算
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual DateTime CalculateDateTime(DateTime e)
        {
            return e;
        }

        public virtual int Capacity { get { return MCapacity; } }
        public virtual string SaveOrUpdateCondition(CandleEntity e)
        {
            return string.Empty;
        }

    }

    class CalculateConditionM1 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // Drops seconds and milliseconds, so 10:37:45.500 becomes 10:37:00. The new DateTime
            // has Kind Unspecified.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour, e.Minute, 0, 0);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_OneMinute";
        }

        public override int Capacity
        {
            get {
                return 1200;
            }
        }
    }

    class CalculateConditionM5 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // Integer division rounds down to a multiple of 5: minute 37 gives 37 / 5 * 5 = 35, so
            // 10:37 becomes 10:35.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour, e.Minute / 5 * 5, 0, 0);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_FiveMinute";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }

    class CalculateConditionM15 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // Minute 37 gives 30 and minute 14 gives 0.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour, e.Minute / 15 * 15, 0, 0, DateTimeKind.Unspecified);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_FifteenMinute";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }

    class CalculateConditionM30 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // 10:37 becomes 10:30 and 10:29 becomes 10:00.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour, e.Minute / 30 * 30, 0, 0);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_ThirtyMinute";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }

    class CalculateConditionH1 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // 10:37 becomes 10:00.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour, 0, 0, 0);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_OneHour";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }


    class CalculateConditionH2 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // Hour 13 becomes 12 and hour 23 becomes 22.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour / 2 * 2, 0, 0, 0);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_TwoHour";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }


    class CalculateConditionH4 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // Hour 13 becomes 12 and hour 3 becomes 0.
            e = new DateTime(e.Year, e.Month, e.Day, e.Hour / 4 * 4, 0, 0, 0);
            return base.CalculateDateTime(e);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_FourHour";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }


    class CalculateConditionW : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // quoteTime keeps the input as given, because e is moved to Monday below and the
            // opening-time branch needs the original time.
            DateTime quoteTime = e;
            // DayOfWeek "d" gives 0 for Sunday, so Monday stays put and Tuesday to Saturday move
            // back to Monday; Sunday moves forward one day to the next Monday.
            e =
                e.AddDays(1 - Convert.ToInt32(e.DayOfWeek.ToString("d"))); // 0 为周日, 1-1=0 则表示礼拜一
            // Default result: Monday 00:00 of the week, so Thursday 15:20 gives that week's Monday
            // at midnight.
            DateTime dateTime = new DateTime(e.Year, e.Month, e.Day, 0, 0, 0, 0);
            ClientUtilityEntityNetTran dtSystemConfig = ULogin.Instance.CurrentLoginUserClientConfig();
            // With an opening time, the week starts on Sunday at the opening instead of on Monday
            // at midnight.
            if (dtSystemConfig != null)
            {
                if (!string.IsNullOrEmpty(dtSystemConfig.SystemConfig.ColNvaOpenTime))                
                {
                    // ToShortDateString and DateTime.Parse both use the current culture, so the
                    // round trip keeps just the date.
                    dateTime = quoteTime.AddMinutes(-1 * OpenCloseTimeHelper.Instance.TimeStamp); //减去开盘时间的偏移量

                    // Steps back to Sunday of the week the shifted time falls in, keeps only the
                    // date, then adds the opening offset again. With an opening at 06:00, Monday
                    // 03:00 becomes Sunday 21:00 and returns that Sunday at 06:00.
                    dateTime = DateTime.Parse(dateTime.AddDays(Convert.ToDouble(0 - Convert.ToInt32(dateTime.DayOfWeek)) ).ToShortDateString()).AddMinutes(OpenCloseTimeHelper.Instance.TimeStamp); // 本周的周日，加上开盘时间偏移量
                                       
                }
            }
               
            return base.CalculateDateTime(dateTime);
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_OneWeek";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }

    class CalculateConditionD1 : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            // Opening 06:00 (TimeStamp 360): Tuesday 03:00 shifts to Monday 21:00 and returns
            // Monday 06:00, while Tuesday 08:00 shifts to 02:00 and returns Tuesday 06:00.
            ClientUtilityEntityNetTran dtSystemConfig = ULogin.Instance.CurrentLoginUserClientConfig();
            if (dtSystemConfig != null)
            {
                if (!string.IsNullOrEmpty(dtSystemConfig.SystemConfig.ColNvaOpenTime))
                {
                    // Times before the opening count toward the previous day's period.
                    e = e.AddMinutes(-1 * OpenCloseTimeHelper.Instance.TimeStamp); //减去开盘时间的偏移量

                    e = new DateTime(e.Year, e.Month, e.Day, 0, 0, 0, 0).AddMinutes(OpenCloseTimeHelper.Instance.TimeStamp); // 当天的开始，加上开盘时间偏移量
                    return base.CalculateDateTime(e);
                }
            }
            // Without a login config or an opening time the day starts at midnight.
            return base.CalculateDateTime(new DateTime(e.Year, e.Month, e.Day, 0, 0, 0, 0));
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_OneDay";
        }

        public override int Capacity
        {
            get {
                // Unlike the other periods, the day period has a capacity of 365.
                return 365;
            }
        }
    }

    class CalculateConditionMn : CalculateCondition
    {
        public override DateTime CalculateDateTime(DateTime e)
        {
            ClientUtilityEntityNetTran dtSystemConfig = ULogin.Instance.CurrentLoginUserClientConfig();
            if (dtSystemConfig != null)
            {
                if (!string.IsNullOrEmpty(dtSystemConfig.SystemConfig.ColNvaOpenTime))
                {
                    // Opening 06:00: 03:00 on the 1st of a month shifts into the last day of the
                    // previous month and returns the previous month's 1st at 06:00.
                    e = e.AddMinutes(-1 * OpenCloseTimeHelper.Instance.TimeStamp); //减去开盘时间的偏移量
                    e = new DateTime(e.Year, e.Month, 1, 0, 0, 0, 0).AddMinutes(OpenCloseTimeHelper.Instance.TimeStamp); // 本月的1号，加上开盘时间偏移量
                    return base.CalculateDateTime(e);
                }
            }
         // Without a login config or an opening time the month starts at midnight on the 1st.
         return base.CalculateDateTime(new DateTime(e.Year, e.Month, 1, 0, 0, 0, 0));
        }

        public override string SaveOrUpdateCondition(CandleEntity e)
        {
            return "Candle_OneMonth";
        }

        public override int Capacity
        {
            get {
                return 900;
            }
        }
    }

    /// <summary>
    /// Holds the opening offset that the day, week and month periods share, reached through the
    /// static Instance.
    /// </summary>
    class OpenCloseTimeHelper
    {
        /// <summary>
        /// Minutes from midnight to the opening. It is 0 until InitOpenTimeSpan or the setter
        /// assigns it.
        /// </summary>
        double _mTimeStamp;

        /// <summary>
        /// 偏移量时间
        /// </summary>
        public double TimeStamp
        {
            get { return _mTimeStamp; }
            set { _mTimeStamp = value; }
        }

        /// <summary>
        /// 根据第一次开盘时间 初始化本类
        /// </summary>
        /// <param name="e"></param>
        public void InitOpenTimeSpan(string e)
        {
            // A string that does not parse stores 0, so the periods that use the offset start at
            // midnight.
            _mTimeStamp = GetTimeStamp(e);
        }

        /// <summary>
        /// 获取当前的时间戳，距离当天开始过了多久时间
        /// </summary>
        /// <param name="pTime"></param>
        /// <returns></returns>
        public double GetTimeStamp(string pTime)
        {
            DateTime time;
            if (DateTime.TryParse(pTime, out time))
            {
                // Only the time of day counts: "06:30" gives 390 and "06:30:30" gives 390.5.
                return (time - new DateTime(time.Year, time.Month, time.Day, 0, 0, 0)).TotalMinutes; //当前时间减去当天的开始时间   
            }
            return 0;
        }

        /// <summary>
        /// 获取当前的时间戳，距离当天开始过了多久时间
        /// </summary>      
        /// <returns></returns>
        public double GetCurrentTimeStamp(DateTime e)
        {          
            DateTime time = e;
            // Same count for a DateTime: 14:45:30 gives 885.5.
            return (time - new DateTime(time.Year, time.Month, time.Day, 0, 0, 0)).TotalMinutes; //当前时间减去当天的开始时间   
        }

        /// <summary>
        /// 获取开盘时间(每天每个市场的第一次开盘时间)
        /// </summary>
        /// <param name="pQuoteTime"></param>
        /// <param name="pOpenTimeShortString"></param>
        /// <returns></returns>
        public DateTime GetOpenTime(DateTime pQuoteTime, string pOpenTimeShortString)
        {
            // Fallback when the opening string does not parse: midnight of the quote's day.
            var dtDayStart = new DateTime(pQuoteTime.Year, pQuoteTime.Month, pQuoteTime.Day, 0, 0, 0);
            DateTime outTime;
            if (DateTime.TryParse(pOpenTimeShortString, out outTime))
            {
                // Seconds in the opening string are dropped.
                var tempOpenTime = new DateTime(pQuoteTime.Year, pQuoteTime.Month, pQuoteTime.Day, outTime.Hour, outTime.Minute, 0);
                //如果  推送的时间 >= 记录的时间，则说明是当天的时间
                if (pQuoteTime >= tempOpenTime) return tempOpenTime;
                // Opening "06:00": a quote at 08:00 gives 06:00 the same day, and a quote at 03:00
                // gives 06:00 the previous day.
                return tempOpenTime.AddDays(-1);
            }
            return dtDayStart;
        }

        /// <summary>
        /// 是否开盘
        /// </summary>
        /// <param name="pQuoteTime"></param>
        /// <param name="pOpenTimeShortString"></param>
        /// <returns></returns>
        public bool IsOpenTime(DateTime pQuoteTime, string pOpenTimeShortString)
        {
            // True only when the string parses and the quote is at or after that day's opening. A
            // closing time is not checked, so any time after the opening up to midnight counts as
            // open.
            bool dtIsOpen = false;
             DateTime outTime;
            if (DateTime.TryParse(pOpenTimeShortString, out outTime))
            {
                 var tempOpenTime = new DateTime(pQuoteTime.Year, pQuoteTime.Month, pQuoteTime.Day, outTime.Hour, outTime.Minute, 0); 
                //如果推送时间小于开盘时间 则 是关盘状态 否则 是开盘状态
                if (pQuoteTime >= tempOpenTime){dtIsOpen = true; }                
            }
            return dtIsOpen;
        }

        /// <summary>
        /// 获取休盘时间
        /// </summary>
        /// <param name="pOpenTime"></param>
        /// <param name="pCloseTimeShortString"></param>
        /// <returns></returns>
        public DateTime GetCloseTime(DateTime pOpenTime, string pCloseTimeShortString)
        {
            // Fallback when the closing string does not parse: 23:59:59 of the opening's day.
            var dtDayEnd = new DateTime(pOpenTime.Year, pOpenTime.Month, pOpenTime.Day, 23, 59, 59);
            DateTime outTime;
            if (DateTime.TryParse(pCloseTimeShortString, out outTime))
            {
                var tempCloseTime = new DateTime(pOpenTime.Year, pOpenTime.Month, pOpenTime.Day, outTime.Hour, outTime.Minute, 0);
                //如果  开盘的时间  < 记录的时间，则说明是当天的时间
                if (pOpenTime < tempCloseTime) return tempCloseTime;
                // A closing at or before the opening time moves to the next day: opening 06:00
                // with close "05:00" gives 05:00 the next day, while close "22:00" stays on the
                // same day.
                return tempCloseTime.AddDays(1);
            }
            return dtDayEnd;
        }
        public static OpenCloseTimeHelper Instance { get { return UniversalV2.SingletonT<OpenCloseTimeHelper>.Instance; } }
    }
}
