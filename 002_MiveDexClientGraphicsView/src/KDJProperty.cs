using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// KDJ指标的属性值
    /// </summary>
    public class KDJProperty : ILineProperty
    {
        /// <summary>
        /// D值的颜色
        /// </summary>
        private System.Drawing.Color mDColor;
        /// <summary>
        /// J值的颜色
        /// </summary>
        private System.Drawing.Color mJColor;
        /// <summary>
        /// K值的颜色
        /// </summary>
        private System.Drawing.Color mKColor;
        /// <summary>
        /// RSV天数
        /// </summary>
        private int _mN;
        /// <summary>
        /// K值的平滑因子
        /// </summary>
        private int _mM1;
        /// <summary>
        /// D值的平滑因子
        /// </summary>
        private int _mM2;

        /// <summary>
        /// 构造KDJ指标的属性值
        /// </summary>
        /// <param name="pN">RSV天数</param>
        /// <param name="pM1">K值的平滑因子</param>
        /// <param name="pM2">D值的平滑因子</param>
        /// <param name="pKColor">K值的颜色</param>
        /// <param name="pDColor">D值的颜色</param>
        /// <param name="pJColor">J值的颜色</param>
        public KDJProperty(int pN, int pM1, int pM2,
                System.Drawing.Color pKColor, System.Drawing.Color pDColor, System.Drawing.Color pJColor)
        {
            // This class has no parameterless constructor, so every instance starts with all three
            // periods and all three colors set.
            this.N = pN;
            this.M1 = pM1;
            this.M2 = pM2;
            this.KColor = pKColor;
            this.DColor = pDColor;
            this.JColor = pJColor;
        }
        /// <summary>
        /// Number of days in the RSV window. Zero or negative is stored unchanged.
        /// </summary>
        public int N
        {
            get { return this._mN; }
            set { this._mN = value; }
        }

        /// <summary>
        /// Smoothing factor applied when K is derived.
        /// </summary>
        public int M1
        {
            get { return this._mM1; }
            set { this._mM1 = value; }
        }

        /// <summary>
        /// Smoothing factor applied when D is derived from K.
        /// </summary>
        public int M2
        {
            get { return this._mM2; }
            set { this._mM2 = value; }
        }
        /// <summary>
        /// K值的颜色
        /// </summary>
        public System.Drawing.Color KColor
        {
            // Each color pairs with the line of the same letter: K, D and J.
            get { return this.mKColor; }
            set { this.mKColor = value; }
        }
        /// <summary>
        /// D值的颜色
        /// </summary>
        public System.Drawing.Color DColor
        {
            get { return this.mDColor; }
            set { this.mDColor = value; }
        }
        /// <summary>
        /// J值的颜色
        /// </summary>
        public System.Drawing.Color JColor
        {
            get { return this.mJColor; }
            set { this.mJColor = value; }
        }
    }

}
