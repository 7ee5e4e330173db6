/*
 * Holds the settings of a three-line moving-average indicator: short, mid and long periods, each
 * with its own colour. It implements ILineProperty, so it can be wrapped in a LinePropertyEntity
 * together with a FunctionStyle.
 */
using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 均线类属性
    /// </summary>
    public class MAProperty : ILineProperty
    {
        /// <summary>
        /// 短周期颜色
        /// </summary>
        private System.Drawing.Color _mPeriodColor;
        /// <summary>
        /// 长周期颜色
        /// </summary>
        private System.Drawing.Color _mPeriodMaxColor;
        /// <summary>
        /// 中周期颜色
        /// </summary>
        private System.Drawing.Color _mPeriodMidColor;
        /// <summary>
        /// 短周期
        /// </summary>
        private int _mPeriod;
        /// <summary>
        /// 中周期
        /// </summary>
        private int _mPeriodMid;
        /// <summary>
        /// 长周期
        /// </summary>
        private int _mPeriodMax;
        /// <summary>
        /// Periods are stored as given with no range check, so zero or negative values pass through
        /// to whatever reads them; with the parameterless constructor all three stay 0.
        /// </summary>
        public int Period
        {
            get { return this._mPeriod; }
            set { this._mPeriod = value; }
        }

        public int PeriodMid
        {
            get { return this._mPeriodMid; }
            set { this._mPeriodMid = value; }
        }

        /// <summary>
        /// Nothing enforces Period &lt; PeriodMid &lt; PeriodMax; callers must supply the periods
        /// in that order themselves.
        /// </summary>
        public int PeriodMax
        {
            get { return this._mPeriodMax; }
            set { this._mPeriodMax = value; }
        }

        /// <summary>
        /// 均线类属性
        /// </summary>
        public MAProperty()
	    {

	    }
        /// <summary>
        /// 均线类属性
        /// </summary>
        /// <param name="pPeriod">短周期</param>
        /// <param name="pPeriodMid">中周期</param>
        /// <param name="pPeriodMax">长周期</param>
        /// <param name="pPeriodColor">短周期的颜色</param>
        /// <param name="pPeriodMidColor">中周期的颜色</param>
        /// <param name="pPeriodMaxColor">长周期的颜色</param>
        public MAProperty(int pPeriod, int pPeriodMid, int pPeriodMax,
            System.Drawing.Color pPeriodColor, System.Drawing.Color pPeriodMidColor, System.Drawing.Color pPeriodMaxColor)
        {
            // Assigning through the properties rather than the fields keeps construction and later
            // edits on the same path.
            this.Period = pPeriod;
            this.PeriodMid = pPeriodMid;
            this.PeriodMax = pPeriodMax;
            this.PeriodColor = pPeriodColor;
            this.PeriodMidColor = pPeriodMidColor;
            this.PeriodMaxColor = pPeriodMaxColor;
        }
        /// <summary>
        /// 短周期颜色
        /// </summary>
        public Color PeriodColor
        {
            // With the parameterless constructor every colour stays default(Color), which is
            // Color.Empty, until it is set.
            set { _mPeriodColor = value; }
            get
            {
                return _mPeriodColor;
            }
        }
        /// <summary>
        /// 中周期颜色
        /// </summary>
        public Color PeriodMidColor
        {
            set { _mPeriodMidColor = value; }
            get
            {
                return _mPeriodMidColor;
            }
        }
        /// <summary>
        /// 长周期颜色
        /// </summary>
        public Color PeriodMaxColor
        {
            set { _mPeriodMaxColor = value; }
            get
            {
                return _mPeriodMaxColor;
            }
        }
    }
}
