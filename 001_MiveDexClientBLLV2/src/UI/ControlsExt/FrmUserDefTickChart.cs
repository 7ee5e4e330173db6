/*
 * A window that draws a live tick chart for a single symbol. The constructor stores the symbol and
 * caption. On Load, the chart host is docked to fill the form and is given the same caption. Price
 * notices arriving through INoticeImmPrice reach the host only when their symbol matches. When the
 * window closes, the symbol is passed to CloseHandle subscribers so the owner can tell which chart
 * went away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.UI;
using MiveDex.ClientGraphicsView;
using MiveDex.UniversalEntityV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    internal class FrmUserDefTickChart : Form, INoticeImmPrice
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private readonly int _mSymbol;
        /// <summary>
        /// 窗口显示文本,一般知道显示合约名称
        /// </summary>
        private readonly string _mText;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// tickchart载体
        /// </summary>
        private readonly UcTickChartHost _vHost = new UcTickChartHost();

        public FrmUserDefTickChart( int pSymbol,string pText )
        {
            _mSymbol = pSymbol;
            _mText = pText;
            InitializeComponent();
        }
        /// <summary>
        /// 窗口关闭通知
        /// </summary>
        public event Action<int> CloseHandle;

        #region INoticeImmPrice 接口
        public void ImmPriceNotice( ImmediatelyPriceExpand e )
        {
            // Notices for other symbols are dropped, so one shared feed of every price can be
            // handed to this window.
            if ( e.SymbolId == _mSymbol )
            {
                _vHost.ShowLine( e );
            }
            System.Console.WriteLine( e.SymbolId );
        }
        #endregion
        private void FrmUserDefTickChart_Load( object sender, EventArgs e )
        {
            //初始化载体界面
            _vHost.Dock = DockStyle.Fill;
            // The host is added in Load, not in the constructor, so it appears only once the form
            // is actually being shown.
            Controls.Add( _vHost );
            //设置窗口显示文本
            Text = _mText;
            //通知载体显示结果内容
            _vHost.SetTitle( _mText );
        }
        protected override void OnClosed( EventArgs e )
        {
            base.OnClosed( e );
            // The null check covers the case where nobody subscribed. The call comes after
            // base.OnClosed, so the ordinary Closed listeners have already run.
            if ( CloseHandle!=null )
            {
                CloseHandle.Invoke( _mSymbol );
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF( 6F, 12F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 799, 409 );
            this.Name = "FrmUserDefTickChart";
            this.Text = "FrmUserDefTickChart";
            this.Load += new EventHandler( this.FrmUserDefTickChart_Load );
            this.ResumeLayout( false );
        }
    }
}
