/*
 * Shows the market-entry agreement by loading an HTML file from the application's startup folder
 * into a browser control that fills a fixed-size tool window.
 */
using System;
using System.Windows.Forms;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 入市协议
    /// </summary>
    public partial class FrmAgreedEnterTheMarket : Form
    {
        public FrmAgreedEnterTheMarket()
        {
            InitializeComponent();
        }

        private void FrmAgreedEnterTheMarket_Load(object sender, EventArgs e)
        {
            // The file is looked up next to the executable, so the page must ship in that folder.
            string path = Application.StartupPath + "/AgreedEnterTheMarket.htm";
            webBrowser1.Url = new Uri(path);
        }
    }
}
