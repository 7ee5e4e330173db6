/*
 * A fixed tool window that shows one notice record as HTML. Load calls InitContent, which queues
 * the rendering on the UI thread. ProcessHtml fills the _Notice.htm template with the record's
 * title, content, publish time and expiry time. It then collapses blank lines, and the finished
 * text becomes the WebBrowser's DocumentText.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MiveDex.UniversalEntityV2;
using MiveDex.UPracticalClientV2.TemplateEngine;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 用户消息/通知查看窗口
    /// </summary>
    public class FrmViewNoticecs : Form
    {
        private readonly Tb_Notice _pContent;
        private IContainer components;
        private WebBrowser webBrowser1;
        private BackgroundWorker backgroundWorker1;

        public FrmViewNoticecs( Tb_Notice pContent )
        {
            _pContent = pContent;
            InitializeComponent();
        }

        private string ProcessHtml( Tb_Notice pContent )
        {
            // The template path comes from the executable's folder, not the process's current
            // working directory.
            var vTmpl = TemplateManager.FromFile( Application.StartupPath + "\\_Notice.htm" );
            vTmpl.SetValue( "Title", pContent.ColNvaTitle );
            vTmpl.SetValue( "Content", pContent.ColNvaContent );
            vTmpl.SetValue( "UpdateTime",pContent.ColDtPublicTime );
            vTmpl.SetValue( "ExpiredTime", pContent.ColDtExpiredToTime );
            //将多余的换行符替换掉
            var vResult = vTmpl.Process();
            // Example: "a\n   \nb" becomes "a\nb", and "a\n\n\nb" becomes "a\nb" because \s+ also
            // matches newlines. "a\n\nb" stays unchanged, since at least one character must sit
            // between the two \n.
            vResult = Regex.Replace( vResult, "\\n\\s+\\n", "\n", RegexOptions.IgnoreCase | RegexOptions.Compiled );
            return vResult;
        }
        /// <summary>
        /// 初始化内容
        /// </summary>
        /// <param name="pContent"></param>
        private void InitContent( Tb_Notice pContent )
        {
            // BeginInvoke posts the assignment to the message loop, so it runs after the Load
            // handler returns instead of inside it.
            BeginInvoke( new MethodInvoker( () =>
            {
                webBrowser1.DocumentText = ProcessHtml( pContent);
            } ) );
        }

        private void FrmViewNoticecs_Load( object sender, System.EventArgs e )
        {
            InitContent( _pContent );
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
            ComponentResourceManager resources = new ComponentResourceManager( typeof( FrmViewNoticecs ) );
            this.webBrowser1 = new WebBrowser();
            this.backgroundWorker1 = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point( 0, 0 );
            this.webBrowser1.MinimumSize = new Size( 20, 20 );
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size( 564, 374 );
            this.webBrowser1.TabIndex = 0;
            // 
            // FrmViewNoticecs
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new Size( 564, 374 );
            this.Controls.Add( this.webBrowser1 );
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "FrmViewNoticecs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "消息/通知";
            this.Load += new System.EventHandler( this.FrmViewNoticecs_Load );
            this.ResumeLayout( false );
        }
    }
}
