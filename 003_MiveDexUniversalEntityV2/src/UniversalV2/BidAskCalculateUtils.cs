/*
 * Rounds a price to a given number of decimal places, with halves going away from zero.
 */
using System;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 买卖价计算
    /// </summary>
    public static class BidAskCalculateUtils
    {
        /// <summary>
        /// 按小数位数取价，如 3.10 + 0.05 得 3.15
        /// </summary>
        public static decimal GetPointSet(int digits, decimal value)
        {
            // For example, digits 2 and value 3.145 give 3.15, and -3.145 gives -3.15. A digits
            // value below 0 or above 28 throws.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
    }
}
