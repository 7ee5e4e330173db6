/*
 * Hosts a TickChart inside a user control and forwards price updates to it. The chart is created
 * with the field, configured in the Load handler that InitializeComponent wires up, and only then
 * added to Controls, so it appears on screen once Load has run. ShowLine converts each update's
 * Ask value to a double and passes it to CustomListChanged, while SetTitle passes a title straight
 * through.
 */
using System;
using System.Windows.Forms;
using MiveDex.UniversalEntityV2;

namespace MiveDex.ClientGraphicsView
{

    public partial class UcTickChartHost : UserControl
    {
        /// <summary>
        /// Created with the control and never replaced, so SetTitle and ShowLine reach the chart
        /// even before Load adds it to Controls.
        /// </summary>
        readonly TickChart _tickChart1 = new TickChart();

        public UcTickChartHost()
        {
            InitializeComponent();
        }

        public void SetTitle(string e)
        {
            _tickChart1.SetTitle(e);
        }

        public void ShowLine(ImmediatelyPriceExpand e)
        {
            if (_tickChart1 != null)
                _tickChart1.CustomListChanged(Convert.ToDouble(e.Ask));
        }

        private void UcTickChartHost_Load(object sender, EventArgs e)
        {
            _tickChart1.Dock = DockStyle.Fill;
            _tickChart1.AskColor = System.Drawing.Color.Green;
            _tickChart1.Aspect.ElevationFloat = 345D;
            _tickChart1.Aspect.RotationFloat = 345D;
            _tickChart1.Aspect.View3D = false;
            // With automatic scaling off, the bottom axis keeps the fixed 0 to 120 range set below
            // instead of following the data.
            _tickChart1.Axes.Bottom.AutomaticMaximum = false;
            _tickChart1.Axes.Bottom.AutomaticMinimum = false;
            _tickChart1.Axes.Bottom.Grid.ZPosition = 0D;
            _tickChart1.Axes.Bottom.Maximum = 120D;
            _tickChart1.Axes.Bottom.Minimum = 0D;
            _tickChart1.Axes.Bottom.Visible = false;
            _tickChart1.Axes.Depth.Automatic = true;
            _tickChart1.Axes.Depth.Grid.ZPosition = 0D;
            _tickChart1.Axes.DepthTop.Automatic = true;
            _tickChart1.Axes.DepthTop.Grid.ZPosition = 0D;
            _tickChart1.Axes.Left.Automatic = true;
            _tickChart1.Axes.Left.Grid.ZPosition = 0D;
            _tickChart1.Axes.Left.Visible = false;
            _tickChart1.Axes.Right.Automatic = true;
            _tickChart1.Axes.Right.Grid.ZPosition = 0D;
            _tickChart1.Axes.Top.Automatic = true;
            _tickChart1.Axes.Top.Grid.ZPosition = 0D;
            _tickChart1.Axes.Top.Visible = false;
            _tickChart1.BackColor = System.Drawing.Color.White;
            _tickChart1.BidColor = System.Drawing.Color.Red;
            _tickChart1.Cursor = System.Windows.Forms.Cursors.Default;
            _tickChart1.DisplaySymbol = "";
            _tickChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            _tickChart1.FontColor = System.Drawing.Color.Black;
            _tickChart1.GridColor = System.Drawing.Color.DarkGray;
            _tickChart1.Header.Bottom = 20;
            _tickChart1.Header.CustomPosition = true;
            _tickChart1.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            _tickChart1.Header.Left = 0;
            _tickChart1.Header.Lines = new string[] {
                        ""};
            _tickChart1.Header.Right = 14;
            _tickChart1.Header.Top = 5;
            _tickChart1.Legend.CurrentPage = false;
            _tickChart1.Legend.Shadow.Visible = true;
            _tickChart1.Legend.Title.Font.Bold = true;
            _tickChart1.Legend.Title.Pen.Visible = false;
            _tickChart1.Legend.Visible = false;
            _tickChart1.Location = new System.Drawing.Point(0, 0);
            _tickChart1.Name = "tickChart1";
            // Holds 120 points per page, the same count as the bottom axis range of 0 to 120.
            _tickChart1.Page.MaxPointsPerPage = 120;
            _tickChart1.Page.ScaleLastPage = false;
            _tickChart1.Panel.Brush.Color = System.Drawing.Color.White;
            _tickChart1.Panel.MarginBottom = 0D;
            _tickChart1.Panel.MarginLeft = 0D;
            _tickChart1.Panel.MarginRight = 2D;
            _tickChart1.Panel.MarginTop = 0D;
            // Panning and zoom are both turned off, so the user cannot move the view away from the
            // fixed range.
            _tickChart1.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            // Dock is Fill, so the parent's layout resizes the chart and this size is replaced.
            _tickChart1.Size = new System.Drawing.Size(936, 164);
            _tickChart1.TabIndex = 0;
            _tickChart1.Walls.Back.AutoHide = false;
            _tickChart1.Walls.Bottom.AutoHide = false;
            _tickChart1.Walls.Left.AutoHide = false;
            _tickChart1.Walls.Right.AutoHide = false;
            _tickChart1.Zoom.Allow = false;
            // The chart is added only after every property is set, so it is first shown with this
            // setup.
            this.Controls.Add(_tickChart1);
        }
    }
}
