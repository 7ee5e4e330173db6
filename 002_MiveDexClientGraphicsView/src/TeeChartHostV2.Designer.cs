namespace MiveDex.ClientGraphicsView
{
    partial class TeeChartHostV2
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip cmsChart;
        private System.Windows.Forms.ToolStripMenuItem tsmiCandle;
        private System.Windows.Forms.ToolStripMenuItem tsmiLine;
        private System.Windows.Forms.ToolStripMenuItem tsmiLineProperty;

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
            this.components = new System.ComponentModel.Container();
            this.cmsChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCandle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLineProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsChart.SuspendLayout();
            this.SuspendLayout();
            this.cmsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCandle,
            this.tsmiLine,
            this.tsmiLineProperty});
            this.cmsChart.Name = "cmsChart";
            this.tsmiCandle.Name = "tsmiCandle";
            this.tsmiCandle.Text = "周期";
            this.tsmiLine.Name = "tsmiLine";
            this.tsmiLine.Text = "指标";
            this.tsmiLineProperty.Image = global::MiveDex.ClientGraphicsView.Properties.Resources.border_draw_16x16;
            this.tsmiLineProperty.Name = "tsmiLineProperty";
            this.tsmiLineProperty.Text = "指标参数";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TeeChartHostV2";
            this.Size = new System.Drawing.Size(722, 287);
            this.cmsChart.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
