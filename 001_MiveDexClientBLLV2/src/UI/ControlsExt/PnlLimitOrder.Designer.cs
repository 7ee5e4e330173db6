namespace MiveDex.ClientBLLV2.UI.ControlsExt
{ 
	partial class PnlLimitOrder
	{ 
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			} 
			base.Dispose(disposing);
		} 

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.textBoxCurrentPrice = new System.Windows.Forms.TextBox(); 
			this.labelCondition = new System.Windows.Forms.Label(); 
			this.numericLimitPrice = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label(); 
			this.comboBox1 = new System.Windows.Forms.ComboBox(); 
			this.label2 = new System.Windows.Forms.Label(); 
			this.checkBoxZY = new System.Windows.Forms.CheckBox(); 
			this.checkBoxZS = new System.Windows.Forms.CheckBox(); 
			this.textBoxZY = new System.Windows.Forms.TextBox(); 
			this.textBoxZS = new System.Windows.Forms.TextBox(); 
			this.labelConditionZY = new System.Windows.Forms.Label(); 
			this.labelConditionZS = new System.Windows.Forms.Label(); 
			this.numericUpDownZY = new System.Windows.Forms.NumericUpDown(); 
			this.numericUpDownZS = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericLimitPrice)).BeginInit(); 
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).BeginInit(); 
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).BeginInit();
			this.SuspendLayout(); 
			// 
			// textBoxCurrentPrice
			// 
			this.textBoxCurrentPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238))))); 
			this.textBoxCurrentPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.textBoxCurrentPrice.ForeColor = System.Drawing.Color.Blue; 
			this.textBoxCurrentPrice.Location = new System.Drawing.Point(248, 33); 
			this.textBoxCurrentPrice.Name = "textBoxCurrentPrice"; 
			this.textBoxCurrentPrice.ReadOnly = true; 
			this.textBoxCurrentPrice.Size = new System.Drawing.Size(95, 26); 
			this.textBoxCurrentPrice.TabIndex = 30; 
			this.textBoxCurrentPrice.TabStop = false; 
			this.textBoxCurrentPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center; 
			// 
			// labelCondition
			// 
			this.labelCondition.AutoSize = true; 
			this.labelCondition.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.labelCondition.Location = new System.Drawing.Point(210, 36); 
			this.labelCondition.Name = "labelCondition"; 
			this.labelCondition.Size = new System.Drawing.Size(34, 21); 
			this.labelCondition.TabIndex = 27; 
			this.labelCondition.Text = ">="; 
			// 
			// numericLimitPrice
			// 
			this.numericLimitPrice.DecimalPlaces = 2; 
			this.numericLimitPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.numericLimitPrice.Increment = new decimal(new int[] {
            1, 
            0, 
            0, 
            131072}); 
			this.numericLimitPrice.Location = new System.Drawing.Point(91, 34); 
			this.numericLimitPrice.Maximum = new decimal(new int[] {
            80000, 
            0, 
            0, 
            0}); 
			this.numericLimitPrice.Name = "numericLimitPrice"; 
			this.numericLimitPrice.Size = new System.Drawing.Size(111, 26); 
			this.numericLimitPrice.TabIndex = 29; 
			this.numericLimitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right; 
			this.numericLimitPrice.ValueChanged += new System.EventHandler(this.numericLimitPrice_ValueChanged); 
			this.numericLimitPrice.Leave += new System.EventHandler(this.numericLimitPrice_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true; 
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold); 
			this.label1.Location = new System.Drawing.Point(3, 36); 
			this.label1.Name = "label1"; 
			this.label1.Size = new System.Drawing.Size(82, 14); 
			this.label1.TabIndex = 31; 
			this.label1.Text = "委托价格："; 
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.comboBox1.Font = new System.Drawing.Font("宋体", 12F); 
			this.comboBox1.Items.AddRange(new object[] {
            "委托买入", 
            "委托卖出"}); 
			this.comboBox1.Location = new System.Drawing.Point(123, 1); 
			this.comboBox1.Name = "comboBox1"; 
			this.comboBox1.Size = new System.Drawing.Size(111, 24); 
			this.comboBox1.TabIndex = 33; 
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged); 
			// 
			// label2
			// 
			this.label2.AutoSize = true; 
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold); 
			this.label2.Location = new System.Drawing.Point(5, 6); 
			this.label2.Name = "label2"; 
			this.label2.Size = new System.Drawing.Size(112, 14); 
			this.label2.TabIndex = 32; 
			this.label2.Text = "委托订单类型："; 
			// 
			// checkBoxZY
			// 
			this.checkBoxZY.AutoSize = true; 
			this.checkBoxZY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.checkBoxZY.Location = new System.Drawing.Point(8, 100); 
			this.checkBoxZY.Name = "checkBoxZY"; 
			this.checkBoxZY.Size = new System.Drawing.Size(64, 18); 
			this.checkBoxZY.TabIndex = 49; 
			this.checkBoxZY.Text = "止盈:"; 
			this.checkBoxZY.UseVisualStyleBackColor = true; 
			this.checkBoxZY.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// checkBoxZS
			// 
			this.checkBoxZS.AutoSize = true; 
			this.checkBoxZS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.checkBoxZS.Location = new System.Drawing.Point(8, 68); 
			this.checkBoxZS.Name = "checkBoxZS"; 
			this.checkBoxZS.Size = new System.Drawing.Size(64, 18); 
			this.checkBoxZS.TabIndex = 47; 
			this.checkBoxZS.Text = "止损:"; 
			this.checkBoxZS.UseVisualStyleBackColor = true; 
			this.checkBoxZS.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// textBoxZY
			// 
			this.textBoxZY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238))))); 
			this.textBoxZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.textBoxZY.ForeColor = System.Drawing.Color.Blue; 
			this.textBoxZY.Location = new System.Drawing.Point(248, 95); 
			this.textBoxZY.Name = "textBoxZY"; 
			this.textBoxZY.ReadOnly = true; 
			this.textBoxZY.Size = new System.Drawing.Size(95, 26); 
			this.textBoxZY.TabIndex = 52; 
			this.textBoxZY.TabStop = false; 
			this.textBoxZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center; 
			// 
			// textBoxZS
			// 
			this.textBoxZS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238))))); 
			this.textBoxZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.textBoxZS.ForeColor = System.Drawing.Color.Blue; 
			this.textBoxZS.Location = new System.Drawing.Point(248, 65); 
			this.textBoxZS.Name = "textBoxZS"; 
			this.textBoxZS.ReadOnly = true; 
			this.textBoxZS.Size = new System.Drawing.Size(95, 26); 
			this.textBoxZS.TabIndex = 51; 
			this.textBoxZS.TabStop = false; 
			this.textBoxZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center; 
			// 
			// labelConditionZY
			// 
			this.labelConditionZY.AutoSize = true; 
			this.labelConditionZY.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.labelConditionZY.Location = new System.Drawing.Point(210, 97); 
			this.labelConditionZY.Name = "labelConditionZY"; 
			this.labelConditionZY.Size = new System.Drawing.Size(34, 21); 
			this.labelConditionZY.TabIndex = 46; 
			this.labelConditionZY.Text = ">="; 
			// 
			// labelConditionZS
			// 
			this.labelConditionZS.AutoSize = true; 
			this.labelConditionZS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.labelConditionZS.Location = new System.Drawing.Point(210, 68); 
			this.labelConditionZS.Name = "labelConditionZS"; 
			this.labelConditionZS.Size = new System.Drawing.Size(31, 20); 
			this.labelConditionZS.TabIndex = 45; 
			this.labelConditionZS.Text = "<="; 
			// 
			// numericUpDownZY
			// 
			this.numericUpDownZY.DecimalPlaces = 2; 
			this.numericUpDownZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.numericUpDownZY.Increment = new decimal(new int[] {
            1, 
            0, 
            0, 
            131072}); 
			this.numericUpDownZY.Location = new System.Drawing.Point(91, 95); 
			this.numericUpDownZY.Maximum = new decimal(new int[] {
            80000, 
            0, 
            0, 
            0}); 
			this.numericUpDownZY.Name = "numericUpDownZY"; 
			this.numericUpDownZY.Size = new System.Drawing.Size(111, 26); 
			this.numericUpDownZY.TabIndex = 50; 
			this.numericUpDownZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right; 
			// 
			// numericUpDownZS
			// 
			this.numericUpDownZS.DecimalPlaces = 2; 
			this.numericUpDownZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))); 
			this.numericUpDownZS.Increment = new decimal(new int[] {
            1, 
            0, 
            0, 
            131072}); 
			this.numericUpDownZS.Location = new System.Drawing.Point(91, 65); 
			this.numericUpDownZS.Maximum = new decimal(new int[] {
            80000, 
            0, 
            0, 
            0}); 
			this.numericUpDownZS.Name = "numericUpDownZS"; 
			this.numericUpDownZS.Size = new System.Drawing.Size(111, 26); 
			this.numericUpDownZS.TabIndex = 48; 
			this.numericUpDownZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right; 
			// 
			// PnlLimitOrder
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; 
			this.Controls.Add(this.checkBoxZY); 
			this.Controls.Add(this.checkBoxZS); 
			this.Controls.Add(this.textBoxZY); 
			this.Controls.Add(this.textBoxZS); 
			this.Controls.Add(this.labelConditionZY); 
			this.Controls.Add(this.labelConditionZS); 
			this.Controls.Add(this.numericUpDownZY); 
			this.Controls.Add(this.numericUpDownZS); 
			this.Controls.Add(this.comboBox1); 
			this.Controls.Add(this.label2); 
			this.Controls.Add(this.label1); 
			this.Controls.Add(this.textBoxCurrentPrice); 
			this.Controls.Add(this.labelCondition); 
			this.Controls.Add(this.numericLimitPrice);
			this.Margin = new System.Windows.Forms.Padding(1); 
			this.Name = "PnlLimitOrder"; 
			this.Size = new System.Drawing.Size(356, 124); 
			this.Load += new System.EventHandler(this.PnlLimitOrder_Load); 
			this.Leave += new System.EventHandler(this.numericLimitPrice_Leave); 
			((System.ComponentModel.ISupportInitialize)(this.numericLimitPrice)).EndInit(); 
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).EndInit(); 
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).EndInit(); 
			this.ResumeLayout(false); 
			this.PerformLayout();
		} 
		#endregion 
		private System.Windows.Forms.TextBox textBoxCurrentPrice; 
		private System.Windows.Forms.Label labelCondition; 
		private System.Windows.Forms.NumericUpDown numericLimitPrice; 
		private System.Windows.Forms.Label label1; 
		private System.Windows.Forms.ComboBox comboBox1; 
		private System.Windows.Forms.Label label2; 
		private System.Windows.Forms.CheckBox checkBoxZY; 
		private System.Windows.Forms.CheckBox checkBoxZS; 
		private System.Windows.Forms.TextBox textBoxZY; 
		private System.Windows.Forms.TextBox textBoxZS; 
		private System.Windows.Forms.Label labelConditionZY; 
		private System.Windows.Forms.Label labelConditionZS; 
		private System.Windows.Forms.NumericUpDown numericUpDownZY; 
		private System.Windows.Forms.NumericUpDown numericUpDownZS; 
	} 
}
