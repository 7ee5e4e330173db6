/*
 * Draws the BBI indicator line: for each candle it averages four simple moving averages of the
 * close price over periods N1 to N4. The periods and the line colour are read from the Settings
 * keys N1, N2, N3, N4 and PeriodColor. Build clears the series and recomputes every point, while
 * UpdateSeries recomputes only the newest candle and can replace the last plotted point. Both
 * methods finish by calling base.Build.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;


namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 多空指数
    /// (N1日均价+N2日均价+N3日均价+N4日均价)/4
    /// </summary>
    public class FunctionBBI : FunctionBase
    {
        /// <summary>
        /// The four periods are parsed again on each read. int.Parse throws if a setting's text is
        /// not an integer.
        /// </summary>
        public override string FunctionTitle
        {
            get
            {
                int N1 = int.Parse(Settings["N1"].ToString());
                int N2 = int.Parse(Settings["N2"].ToString());
                int N3 = int.Parse(Settings["N3"].ToString());
                int N4 = int.Parse(Settings["N4"].ToString());
                return string.Format("多空指标(BBI)[{0},{1},{2},{3}]", N1, N2, N3, N4);
            }
        }
        public FunctionBBI()
        {
            InitializeComponent();
        }
        public FunctionBBI(Steema.TeeChart.Chart c)
            : base(c)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Recomputes the whole line from scratch, so it should run after the candle source changes
        /// more than at its end.
        /// </summary>
        public override void Build()
        {
            //跟新之间线条清空
            Clear();
            int N1 = int.Parse(Settings["N1"].ToString());
            int N2 = int.Parse(Settings["N2"].ToString());
            int N3 = int.Parse(Settings["N3"].ToString());
            int N4 = int.Parse(Settings["N4"].ToString());

            // The cast throws if PeriodColor does not hold a Color.
            base.Brush.Color = ((Color)Settings["PeriodColor"]);

            // iCount is the longest of the four periods. Starting at index iCount - 1 gives every
            // window a full history. For periods 3, 6, 12 and 24, the first point falls at index
            // 23, and at least 24 candles are needed.
            int iCount = N1;
            iCount = Math.Max(Math.Max(Math.Max(iCount, N2), N3), N4);
            // If there are too few candles or all periods are non-positive, no points are added
            // and base.Build is skipped.
            if (iCount > 0 && SourceCandle != null && SourceCandle.Count >= iCount)
            {
                for (int i = iCount - 1; i < SourceCandle.Count; i++)
                {
                    double total = 0;
                    double sum = 0;
                    int j = 0;
                    //计算平均
                    j = i - N1 + 1;
                    for (; j <= i; j++)
                    {
                        total = total + SourceCandle[j].Close;
                    }
                    total = total / N1;
                    sum += total;

                    total = 0;
                    j = i - N2 + 1;
                    for (; j <= i; j++)
                    {
                        total = total + SourceCandle[j].Close;
                    }
                    total = total / N2;
                    sum += total;

                    total = 0;
                    j = i - N3 + 1;
                    for (; j <= i; j++)
                    {
                        total = total + SourceCandle[j].Close;
                    }
                    total = total / N3;
                    sum += total;

                    total = 0;
                    j = i - N4 + 1;
                    for (; j <= i; j++)
                    {
                        total = total + SourceCandle[j].Close;
                    }
                    total = total / N4;
                    sum += total;

                    // The sum holds four averages, so dividing by 4 gives the BBI value.
                    sum = sum / 4;
                    //添加数据
                    //线条绘制
                    Add(i, sum);

                }
                //显示线条具体信息
                base.Build();
            }
        }
        /// <summary>
        /// Recomputes only the newest candle. This is cheaper than Build when just the last bar
        /// changes.
        /// </summary>
        public override void UpdateSeries(bool isUpdate)
        {
            int N1 = int.Parse(Settings["N1"].ToString());
            int N2 = int.Parse(Settings["N2"].ToString());
            int N3 = int.Parse(Settings["N3"].ToString());
            int N4 = int.Parse(Settings["N4"].ToString());

            base.Brush.Color = ((Color)Settings["PeriodColor"]);

            int iCount = N1;
            iCount = Math.Max(Math.Max(Math.Max(iCount, N2), N3), N4);
            if (iCount > 0 && SourceCandle != null && SourceCandle.Count >= iCount)
            {

                // Only the last candle's windows are summed, using the same arithmetic as Build.
                int i = SourceCandle.Count - 1;
                double total = 0;
                double sum = 0;
                int j = 0;
                //计算平均
                j = i - N1 + 1;
                for (; j <= i; j++)
                {
                    total = total + SourceCandle[j].Close;
                }
                total = total / N1;
                sum += total;

                total = 0;
                j = i - N2 + 1;
                for (; j <= i; j++)
                {
                    total = total + SourceCandle[j].Close;
                }
                total = total / N2;
                sum += total;

                total = 0;
                j = i - N3 + 1;
                for (; j <= i; j++)
                {
                    total = total + SourceCandle[j].Close;
                }
                total = total / N3;
                sum += total;

                total = 0;
                j = i - N4 + 1;
                for (; j <= i; j++)
                {
                    total = total + SourceCandle[j].Close;
                }
                total = total / N4;
                sum += total;

                sum = sum / 4;
                //添加数据
                //绘制线条
                if (isUpdate)
                    Delete(Count - 1);

                Add(i, sum);
            }
            //显示线条具体信息
            base.Build();

        }
        public override void ShowTitle()
        {
        }
        protected override void InitColorLine()
        {
        }
        #region 释放资源
        /// <summary>
        /// Releases the components container when disposing explicitly, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = null;
        }

        #endregion
    }
}
