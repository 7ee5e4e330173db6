using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// BOLL的属性
    /// </summary>
    public class BOLLProperty : ILineProperty
    {
        /// <summary>
        /// 下轨线的颜色
        /// </summary>
        private System.Drawing.Color mDNColor;
        /// <summary>
        /// 中轨线的颜色
        /// </summary>
        private System.Drawing.Color mMBColor;
        /// <summary>
        /// 上轨线的颜色
        /// </summary>
        private System.Drawing.Color mUPColor;
        /// <summary>
        /// 参数周期，就是中轨显示的均线的周期
        /// </summary>
        private int _mPeriod;
        /// <summary>
        /// Period of the moving average shown as the middle band. Zero or negative is stored
        /// unchanged, and the parameterless constructor leaves it 0.
        /// </summary>
        public int Period
        {
            get { return this._mPeriod; }
            set { this._mPeriod = value; }
        }

        /// <summary>
        /// Spread between the upper, middle and lower bands. It is an int, so a fractional width
        /// cannot be held.
        /// </summary>
        public int Width
        {
            get { return this._mWidth; }
            set { this._mWidth = value; }
        }
        /// <summary>
        /// 上轨，中轨，下轨之间的范围
        /// </summary>
        private int _mWidth;

        /// <summary>
        /// 构造
        /// </summary>
         public BOLLProperty()
	    {

	    }
        /// <summary>
        /// 构造BOLL指标的属性值
        /// </summary>
        /// <param name="pPeriod">参数周期，就是中轨显示的均线的周期</param>
        /// <param name="pWidth">上轨，中轨，下轨之间的范围</param>
        /// <param name="pDNColor">下轨线的颜色</param>
        /// <param name="pUPColor">上轨线的颜色</param>
        /// <param name="pMBColor">中轨线的颜色</param>
        public BOLLProperty(int pPeriod, int pWidth,
             System.Drawing.Color pDNColor, System.Drawing.Color pUPColor, System.Drawing.Color pMBColor)
        {
            // The colors arrive in the order lower, upper, middle, not the order of the fields.
            // Callers must follow the parameter list, because swapped colors are not caught.
            this.Period = pPeriod;
            this.Width = pWidth;
            this.DNColor = pDNColor;
            this.UPColor = pUPColor;
            this.MBColor = pMBColor;
        }
        /// <summary>
        /// 下轨线的颜色
        /// </summary>
        public Color DNColor
        {
            // Color of the lower band (DN); UPColor is the upper band and MBColor the middle band.
            get { return mDNColor; }
            set { mDNColor = value; }
        }
        /// <summary>
        /// 上轨线的颜色
        /// </summary>
        public Color UPColor
        {
            get { return mUPColor; }
            set { mUPColor = value; }
        }
        /// <summary>
        /// 中轨线的颜色
        /// </summary>
        public Color MBColor
        {
            get { return mMBColor; }
            set { mMBColor = value; }
        }
    }
}
