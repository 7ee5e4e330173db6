namespace MiveDex.ClientGraphicsView
{
    using System.ComponentModel;
    using Steema.TeeChart;
    using Steema.TeeChart.Styles;
    using Steema.TeeChart.Tools;
    using Steema.TeeChart.Drawing;

	/// <summary>
	/// 人气指标;
    /// </summary>
	public partial class FunctionAR : MiveDex.ClientGraphicsView.FunctionBase
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
