/*
 * Shows a scrolling tick chart of bid and ask prices as two line series on the right vertical axis
 * of a TeeChart control. Callers push each new bid through CustomListChanged. That call appends
 * the value, slides the bottom axis along once the page fills, and refits the right axis to the
 * recent prices. After every paint, the newest value of each series is drawn as a colored label
 * beside the right axis. Setting DisplaySymbol clears both series and returns the view to the
 * first page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace MiveDex.ClientGraphicsView
{
  public class TickChart : Steema.TeeChart.TChart
  {
    /// <summary>
    /// Gap of empty slots kept right of the newest bid point when the bottom axis scrolls; it also
    /// shortens the window scanned for the vertical range to MaxPointsPerPage minus this value,
    /// which is 140 with the 150 set in InitializeComponent.
    /// </summary>
    const int CHART_TICK_POINTS_MA_FROM_LAST = 10;

    Steema.TeeChart.Styles.Line _askLine;
    Steema.TeeChart.Styles.Line _bidLine;
    readonly IContainer components;
    string _displaySymbol = string.Empty;

    public Color AskColor
    {
      get { return _askLine.Brush.Color; }
      set { _askLine.Brush.Color = value; }
    }
    public Color BidColor
    {
      get { return _bidLine.Brush.Color; }
      set { _bidLine.Brush.Color = value; }
    }
    public string DisplaySymbol
    {
      get { return _displaySymbol; }
      // After the series are emptied, the range call leaves the right axis unchanged, because it
      // does nothing while the bid series has no points.
      set 
      {
        _displaySymbol = value;
        _bidLine.Clear();
        _askLine.Clear();
        Axes.Bottom.SetMinMax(0, Page.MaxPointsPerPage);
        SetRightAxesMaxMin();
      }
    }
    public Color FontColor
    {
      get { return Axes.Right.Labels.Font.Brush.Color; }
      set 
      { 
        Axes.Right.Labels.Font.Brush.Color = value;
        Axes.Bottom.Labels.Font.Brush.Color = value;
        Header.Font.Brush.Color = value;
      }
    }
    public Color GridColor
    {
      get { return Axes.Right.Grid.Color; }
      set 
      { 
        Axes.Right.Grid.Color = value;
        Axes.Bottom.Grid.Color = value;
      }
    }

    public TickChart()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Appends a bid price only; the ask series is not touched here.
    /// </summary>
    public void CustomListChanged(double pBid)
    {
      SetAxesLabelFormat();
      
      _bidLine.Add(pBid);

      // Scrolling starts once the newest point plus the gap passes the page: with 145 points, 145
      // + 10 = 155 > 150, so the axis shows 5 to 155.
      if (_bidLine.Count + CHART_TICK_POINTS_MA_FROM_LAST > Page.MaxPointsPerPage)
      {
        Axes.Bottom.SetMinMax(_bidLine.Count + CHART_TICK_POINTS_MA_FROM_LAST - Page.MaxPointsPerPage, _bidLine.Count + CHART_TICK_POINTS_MA_FROM_LAST);
      }
      SetRightAxesMaxMin();
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TickChart));
      _bidLine = new Steema.TeeChart.Styles.Line();
      _askLine = new Steema.TeeChart.Styles.Line();
      SuspendLayout();
      
      _bidLine.Brush.Color = Color.Red;
      _bidLine.LinePen.Color = Color.FromArgb(153, 0, 0);
      _bidLine.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
      _bidLine.Marks.Callout.ArrowHeadSize = 8;
      _bidLine.Marks.Callout.Brush.Color = Color.Black;
      _bidLine.Marks.Callout.Distance = 0;
      _bidLine.Marks.Callout.Draw3D = false;
      _bidLine.Marks.Callout.Length = 10;
      _bidLine.Marks.Callout.Style = PointerStyles.Rectangle;
      _bidLine.Marks.Shadow.Visible = true;
      _bidLine.Marks.Symbol.Shadow.Visible = true;
      _bidLine.Pointer.Brush.Color = Color.Red;
      _bidLine.Pointer.Style = PointerStyles.Rectangle;
      _bidLine.Title = "BidLine";
      _bidLine.VertAxis = VerticalAxis.Right;
      _bidLine.XValues.DataMember = "X";
      _bidLine.XValues.Order = ValueListOrder.Ascending;
      _bidLine.YValues.DataMember = "Y";

      _askLine.Brush.Color = Color.Green;
      _askLine.LinePen.Color = Color.FromArgb(0, 77, 0);
      _askLine.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
      _askLine.Marks.Callout.ArrowHeadSize = 8;
      _askLine.Marks.Callout.Brush.Color = Color.Black;
      _askLine.Marks.Callout.Distance = 0;
      _askLine.Marks.Callout.Draw3D = false;
      _askLine.Marks.Callout.Length = 10;
      _askLine.Marks.Callout.Style = PointerStyles.Rectangle;
      _askLine.Marks.Shadow.Visible = true;
      _askLine.Marks.Symbol.Shadow.Visible = true;
      _askLine.Pointer.Brush.Color = Color.Green;
      _askLine.Pointer.Style = PointerStyles.Rectangle;
      _askLine.Title = "AskLine";
      _askLine.VertAxis = VerticalAxis.Right;
      _askLine.XValues.DataMember = "X";
      _askLine.XValues.Order = ValueListOrder.Ascending;
      _askLine.YValues.DataMember = "Y";
      
      Aspect.ElevationFloat = 345;
      Aspect.RotationFloat = 345;
      Aspect.View3D = false;
      Axes.Bottom.Automatic = true;
      Axes.Bottom.Grid.ZPosition = 0;
      Axes.Bottom.Visible = false;
      Axes.Depth.Automatic = true;
      Axes.Depth.Grid.ZPosition = 0;
      Axes.DepthTop.Automatic = true;
      Axes.DepthTop.Grid.ZPosition = 0;
      Axes.Left.Automatic = true;
      Axes.Left.Grid.ZPosition = 0;
      Axes.Left.Visible = false;
      Axes.Right.Automatic = true;
      Axes.Right.Grid.ZPosition = 0;
      Axes.Top.Automatic = true;
      Axes.Top.Grid.ZPosition = 0;
      Axes.Top.Visible = false;
      BackColor = Color.White;
      Cursor = Cursors.Default;
      Header.Bottom = 31;
      Header.CustomPosition = true;
      Header.Font.Brush.Color = Color.FromArgb(0, 0, 0);
      Header.Left = 0;
      Header.Lines = new string[] {"TeeChart"};
      Header.Right = 226;
      Header.Top = 5;
      Legend.CurrentPage = false;
      Legend.Shadow.Visible = true;
      Legend.Title.Font.Bold = true;
      Legend.Title.Pen.Visible = false;
      Legend.Visible = false;
      Page.MaxPointsPerPage = 150;
      Page.ScaleLastPage = false;
      Panel.Brush.Color = Color.White;
      Panel.MarginBottom = 0;
      Panel.MarginLeft = 0;
      Panel.MarginRight = 2;
      Panel.MarginTop = 0;
      Panning.Allow = ScrollModes.None;
      Series.Add(_bidLine);
      Series.Add(_askLine);
      Walls.Back.AutoHide = false;
      Walls.Bottom.AutoHide = false;
      Walls.Left.AutoHide = false;
      Walls.Right.AutoHide = false;
      Zoom.Allow = false;
      AfterDraw += new PaintChartEventHandler(TickChart_AfterDraw);
      ResumeLayout(false);
    }
    void SetAxesLabelFormat()
    {
    }
    /// <summary>
    /// The range covers recent points of both series, but it is computed only while the bid series
    /// has points.
    /// </summary>
    public void SetRightAxesMaxMin()
    {
      if (_bidLine.Count > 0)
      {
        SeriesXYPoint point;
        double max = double.MinValue;
        double min = double.MaxValue;

        for (int i = 1; i <= Page.MaxPointsPerPage - CHART_TICK_POINTS_MA_FROM_LAST; i++)
        {
          {
            // Negative indices are skipped, so a series shorter than the window is scanned in
            // full.
            if (_bidLine.Count - i >= 0 && _bidLine.Count - i < _bidLine.Count)
            {
              point = _bidLine[_bidLine.Count - i];
              if (point.Y > max)
              {
                max = point.Y;
              }
              if (point.Y < min)
              {
                min = point.Y;
              }
            }
          }
        }
        for (int i = 1; i <= Page.MaxPointsPerPage - CHART_TICK_POINTS_MA_FROM_LAST; i++)
        {
          {
            if (_askLine.Count - i >= 0 && _askLine.Count - i < _askLine.Count)
            {
              point = _askLine[_askLine.Count - i];
              if (point.Y > max)
              {
                max = point.Y;
              }
              if (point.Y < min)
              {
                min = point.Y;
              }
            }
          }
        }
        if (max != double.MinValue && min != double.MaxValue)
        {
          // Pads the range by a tenth of its span on each side: min 1.10 and max 1.20 give 1.09 to
          // 1.21, and equal values get no padding.
          double diff = max - min;

          max += diff * 0.1;
          min -= diff * 0.1;

          Axes.Right.SetMinMax(min, max);
        }
      }
    }
    /// <summary>
    /// Labels sit 8 pixels outside the right axis, in each series' brush color, using the axis
    /// label format.
    /// </summary>
    private void TickChart_AfterDraw(object sender, Graphics3D g)
    {
      SeriesXYPoint point;
      TextShape shape;

      if (_bidLine.Count > 0)
      {
        shape = new TextShape(Chart);
        shape.Color = _bidLine.Brush.Color;
        point = _bidLine[_bidLine.Count - 1];
        Axes.Right.DrawAxisLabel(Axes.Right.Position + 8,
          _bidLine.CalcYPosValue(point.Y), 0, point.Y.ToString(Axes.Right.Labels.ValueFormat), shape);
      }

      if (_askLine.Count > 0)
      {
        shape = new TextShape(Chart);
        shape.Color = _askLine.Brush.Color;
        point = _askLine[_askLine.Count - 1];
        Axes.Right.DrawAxisLabel(Axes.Right.Position + 8,
          _askLine.CalcYPosValue(point.Y), 0, point.Y.ToString(Axes.Right.Labels.ValueFormat), shape);
      }
    }

    /// <summary>
    /// Replaces every header line with the one given text.
    /// </summary>
    public void SetTitle(string e)
    {
      Header.Lines = new string[] {e};
    }
  }
}
