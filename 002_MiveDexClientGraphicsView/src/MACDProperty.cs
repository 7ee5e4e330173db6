using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 平滑异同移动平均线
    /// </summary>
    public class MACDProperty : ILineProperty
    {
        /// <summary>
        /// DEA线的颜色
        /// </summary>
        private System.Drawing.Color mDEAColor;
        /// <summary>
        /// DIF线的颜色 
        /// </summary>
        private System.Drawing.Color mDIFColor;
        /// <summary>
        /// (DIF-DEA)*2的柱状颜色，即柱状颜色
        /// </summary>
        private System.Drawing.Color mMACDColor;
        /// <summary>
        /// 长周期
        /// </summary>
        private int _mLowerPeriod;
        /// <summary>
        /// 短周期
        /// </summary>
        private int _mUpperPeriod;
        /// <summary>
        /// N日EMA的N
        /// </summary>
        private int _mSignalPeriod;

         /// <summary>
        /// 构造
        /// </summary>
        public MACDProperty()
        {

        }
        /// <summary>
        /// 平滑异同移动平均线属性
        /// </summary>
        /// <param name="pLowerPeriod">长周期</param>
        /// <param name="pUpperPeriod">短周期</param>
        /// <param name="pSignalPeriod">N日EMA的N</param>
        /// <param name="pDIFColor">DIF线的颜色</param>
        /// <param name="pDEAColor">DEA线的颜色</param>
        /// <param name="pMACDColor">(DIF-DEA)*2的柱状颜色，即柱状颜色</param>
        public MACDProperty(int pLowerPeriod, int pUpperPeriod, int pSignalPeriod,
             System.Drawing.Color pDIFColor, System.Drawing.Color pDEAColor, System.Drawing.Color pMACDColor)
        {
            // LowerPeriod is the long period and UpperPeriod the short one, as their comments
            // state. Passing them in reverse order is not caught, and none of the periods is
            // range-checked.
            this.LowerPeriod = pLowerPeriod;
            this.UpperPeriod = pUpperPeriod;
            this.SignalPeriod = pSignalPeriod;
            this.DIFColor = pDIFColor;
            this.DEAColor = pDEAColor;
            this.MACDColor = pMACDColor;
        }
        /// <summary>
        /// 长周期
        /// </summary>
        public int LowerPeriod
        {
            // Long EMA period used for DIF.
            get { return this._mLowerPeriod; }
            set { this._mLowerPeriod = value; }
        }
        /// <summary>
        /// 短周期
        /// </summary>
        public int UpperPeriod
        {
            // Short EMA period used for DIF.
            get { return this._mUpperPeriod; }
            set { this._mUpperPeriod = value; }
        }
        /// <summary>
        /// 信号周期，N日EMA的N
        /// </summary>
        public int SignalPeriod
        {
            // N of the N-day EMA taken over DIF to give the DEA line.
            get { return this._mSignalPeriod; }
            set { this._mSignalPeriod = value; }
        }
        /// <summary>
        /// DIF线的颜色
        /// </summary>
        public System.Drawing.Color DIFColor
        {
            get { return this.mDIFColor; }
            set { this.mDIFColor = value; }
        }
        /// <summary>
        /// DEA线的颜色
        /// </summary>
        public System.Drawing.Color DEAColor
        {
            get { return this.mDEAColor; }
            set { this.mDEAColor = value; }
        }
        /// <summary>
        /// (DIF-DEA)*2的柱状颜色，即柱状颜色
        /// </summary>
        public System.Drawing.Color MACDColor
        {
            // Color of the histogram bars, whose height is (DIF - DEA) * 2. For example, DIF 0.5
            // and DEA 0.3 give a bar of 0.4.
            get { return this.mMACDColor; }
            set { this.mMACDColor = value; }
        }
    }
}
