using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 主图函数的简单属性
    /// </summary>
    public class CommonProperty:ILineProperty
    {
        /// <summary>
        /// 周期颜色
        /// </summary>
        private System.Drawing.Color mPeriodColor;
        /// <summary>
        /// Single period for a simple main-chart line. The parameterless constructor leaves it 0
        /// and PeriodColor as Color.Empty.
        /// </summary>
        public int Period
        {
            get { return this._mPeriod; }
            set { this._mPeriod = value; }
        }
        /// <summary>
        /// 周期
        /// </summary>
        private int _mPeriod;

        /// <summary>
        /// 构造
        /// </summary>
        public CommonProperty()
	    {

	    }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="pPeriod">周期</param>
        /// <param name="pPeriodColor">周期颜色</param>
        public CommonProperty(int pPeriod, System.Drawing.Color pPeriodColor)
        {
            // Both values pass through the setters unchecked.
            this.Period = pPeriod;
            this.PeriodColor = pPeriodColor;
        }
        /// <summary>
        /// 周期颜色
        /// </summary>
        public Color PeriodColor
        {
            get { return this.mPeriodColor; }
            set { this.mPeriodColor = value; }
        }
    }
}
