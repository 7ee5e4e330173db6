using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// BBI指标的属性值
    /// </summary>
    public class BBIProperty : ILineProperty
    {
        /// <summary>
        /// 周期30,40,50,60的颜色
        /// </summary>
        private System.Drawing.Color mPeriodColor;
        /// <summary>
        /// 周期3
        /// </summary>
        private int _mN1;
        /// <summary>
        /// 周期6
        /// </summary>
        private int _mN2;
        /// <summary>
        /// 周期12
        /// </summary>
        private int _mN3;
        /// <summary>
        /// No range check on any of the four periods: zero or negative values are stored unchanged,
        /// and the parameterless constructor leaves all four at 0.
        /// </summary>
        public int N1
        {
            get { return this._mN1; }
            set { this._mN1 = value; }
        }

        public int N2
        {
            get { return this._mN2; }
            set { this._mN2 = value; }
        }

        public int N3
        {
            get { return this._mN3; }
            set { this._mN3 = value; }
        }

        /// <summary>
        /// The backing field for this period is declared below the property; its comment gives the
        /// value 24.
        /// </summary>
        public int N4
        {
            get { return this._mN4; }
            set { this._mN4 = value; }
        }
        /// <summary>
        /// 周期24
        /// </summary>
        private int _mN4;

         /// <summary>
        /// 构造
        /// </summary>
         public BBIProperty()
	    {

	    }
        /// <summary>
        /// 构造BBI指标的属性值
        /// </summary>
        /// <param name="pN1">周期3</param>
        /// <param name="pN2">周期6</param>
        /// <param name="pN3">周期12</param>
        /// <param name="pN4">周期24</param>
        /// <param name="pPeriodColor">周期30,40,50,60的颜色</param>
        public BBIProperty(int pN1, int pN2, int pN3, int pN4,  System.Drawing.Color pPeriodColor)
        {
            // Values go through the properties, so any check later added to a setter also applies
            // here.
            this.N1 = pN1;
            this.N2 = pN2;
            this.N3 = pN3;
            this.N4 = pN4;
            this.PeriodColor = pPeriodColor;
        }
        /// <summary>
        /// 周期30,40,50,60的颜色
        /// </summary>
        public Color PeriodColor
        {
            // One color is shared by all of the periods rather than one per period.
            get { return this.mPeriodColor; }
            set { this.mPeriodColor = value; }
        }
    }
}
