/*
 * Four WinForms panels, each showing the editable settings of one chart indicator: a shared period
 * and color, MACD, KDJ and BOLL. Each class has a parameterless constructor that builds the layout
 * with designer default colors. A second constructor builds the same layout, then copies a
 * property object's values into it: numbers go into text boxes as their ToString text, and colors
 * go into ComboBoxColorPicker controls. InitializeComponent must run first in both constructors
 * because it creates every child control the fields point to.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using OfficePickers.ColorPicker;

namespace MiveDex.ClientGraphicsView
{
    public class CommonPropertyUserControl : UserControl
    {
        /// <summary>
        /// Nothing shown assigns this container, so it stays null and Dispose's null check skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBoxColorPicker PeriodColor;
        private TextBoxEx Period;
        private System.Windows.Forms.Label labPeriod;

        public CommonPropertyUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null argument throws NullReferenceException on the first property read, after the
        /// layout has already been built.
        /// </summary>
        public CommonPropertyUserControl(CommonProperty tCommonProperty)
        {
            InitializeComponent();
            this.Period.Text = tCommonProperty.Period.ToString();
            this.PeriodColor.Color = tCommonProperty.PeriodColor;
        }

        #region companent

        /// <summary>
        /// When disposing is true, managed resources are released. The base call also disposes the
        /// child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout defers layout until every child is added. ResumeLayout(false) then skips
        /// an immediate pass, and PerformLayout runs a single one. AutoScaleDimensions of 6x12 with
        /// Font mode rescales this layout when the runtime font's character size differs.
        /// </summary>
        private void InitializeComponent()
        {
            this.PeriodColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.Period = new TextBoxEx();
            this.labPeriod = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // PeriodColor
            // 
            this.PeriodColor.Color = System.Drawing.Color.Black;
            this.PeriodColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.PeriodColor.DropDownHeight = 1;
            this.PeriodColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodColor.DropDownWidth = 1;
            this.PeriodColor.FormattingEnabled = true;
            this.PeriodColor.IntegralHeight = false;
            this.PeriodColor.ItemHeight = 16;
            this.PeriodColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color"});
            this.PeriodColor.Location = new System.Drawing.Point(245, 10);
            this.PeriodColor.Name = "PeriodColor";
            this.PeriodColor.Size = new System.Drawing.Size(110, 22);
            this.PeriodColor.TabIndex = 5;
            // 
            // Period
            // 
            this.Period.Location = new System.Drawing.Point(101, 10);
            this.Period.Name = "Period";
            this.Period.Size = new System.Drawing.Size(100, 21);
            this.Period.TabIndex = 4;
            // 
            // labPeriod
            // 
            this.labPeriod.AutoSize = true;
            this.labPeriod.Location = new System.Drawing.Point(39, 15);
            this.labPeriod.Name = "labPeriod";
            this.labPeriod.Size = new System.Drawing.Size(41, 12);
            this.labPeriod.TabIndex = 3;
            this.labPeriod.Text = "Period";
            // 
            // CommonPropertyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PeriodColor);
            this.Controls.Add(this.Period);
            this.Controls.Add(this.labPeriod);
            this.Name = "CommonPropertyUserControl";
            this.Size = new System.Drawing.Size(400, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    public class MACDPropertyUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TextBoxEx LowerPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextBoxEx UpperPeriod;
        private System.Windows.Forms.Label label3;
        private TextBoxEx SignalPeriod;
        private System.Windows.Forms.Label label4;
        private ComboBoxColorPicker DIFColor;
        private ComboBoxColorPicker DEAColor;
        private System.Windows.Forms.Label label5;
        private ComboBoxColorPicker MACDColor;
        private System.Windows.Forms.Label label6;

        public MACDPropertyUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The red, orange and blue designer defaults set in InitializeComponent are overwritten
        /// here by the property's colors.
        /// </summary>
        public MACDPropertyUserControl(MACDProperty pMACDProperty)
        {
            InitializeComponent();
            this.MACDColor.Color = pMACDProperty.MACDColor;
            this.DIFColor.Color = pMACDProperty.DIFColor;
            this.DEAColor.Color = pMACDProperty.DEAColor;
            this.UpperPeriod.Text = pMACDProperty.UpperPeriod.ToString();
            this.LowerPeriod.Text = pMACDProperty.LowerPeriod.ToString();
            this.SignalPeriod.Text = pMACDProperty.SignalPeriod.ToString();
        }

        #region companent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order follows TabIndex, not creation order. With LowerPeriod 0, UpperPeriod 2,
        /// SignalPeriod 4 and pickers 18, 20, 22, tabbing visits the three periods first, then DIF,
        /// DEA and MACD.
        /// </summary>
        private void InitializeComponent()
        {
            this.LowerPeriod = new TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.UpperPeriod = new TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.SignalPeriod = new TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.DIFColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.DEAColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label5 = new System.Windows.Forms.Label();
            this.MACDColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LowerPeriod
            // 
            this.LowerPeriod.Location = new System.Drawing.Point(96, 10);
            this.LowerPeriod.Name = "LowerPeriod";
            this.LowerPeriod.Size = new System.Drawing.Size(100, 21);
            this.LowerPeriod.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "LowerPeriod";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "UpperPeriod";
            // 
            // UpperPeriod
            // 
            this.UpperPeriod.Location = new System.Drawing.Point(96, 58);
            this.UpperPeriod.Name = "UpperPeriod";
            this.UpperPeriod.Size = new System.Drawing.Size(100, 21);
            this.UpperPeriod.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "SingalPeriod";
            // 
            // SignalPeriod
            // 
            this.SignalPeriod.Location = new System.Drawing.Point(96, 109);
            this.SignalPeriod.Name = "SignalPeriod";
            this.SignalPeriod.Size = new System.Drawing.Size(100, 21);
            this.SignalPeriod.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(229, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "DIF";
            // 
            // DIFColor
            // 
            this.DIFColor.Color = System.Drawing.Color.Red;
            this.DIFColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DIFColor.DropDownHeight = 1;
            this.DIFColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DIFColor.DropDownWidth = 1;
            this.DIFColor.FormattingEnabled = true;
            this.DIFColor.IntegralHeight = false;
            this.DIFColor.ItemHeight = 16;
            this.DIFColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.DIFColor.Location = new System.Drawing.Point(282, 11);
            this.DIFColor.Name = "DIFColor";
            this.DIFColor.Size = new System.Drawing.Size(111, 22);
            this.DIFColor.TabIndex = 18;
            // 
            // DEAColor
            // 
            this.DEAColor.Color = System.Drawing.Color.Orange;
            this.DEAColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DEAColor.DropDownHeight = 1;
            this.DEAColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEAColor.DropDownWidth = 1;
            this.DEAColor.FormattingEnabled = true;
            this.DEAColor.IntegralHeight = false;
            this.DEAColor.ItemHeight = 16;
            this.DEAColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.DEAColor.Location = new System.Drawing.Point(281, 58);
            this.DEAColor.Name = "DEAColor";
            this.DEAColor.Size = new System.Drawing.Size(111, 22);
            this.DEAColor.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(228, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "DEA";
            // 
            // MACDColor
            // 
            this.MACDColor.Color = System.Drawing.Color.Blue;
            this.MACDColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.MACDColor.DropDownHeight = 1;
            this.MACDColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MACDColor.DropDownWidth = 1;
            this.MACDColor.FormattingEnabled = true;
            this.MACDColor.IntegralHeight = false;
            this.MACDColor.ItemHeight = 16;
            this.MACDColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.MACDColor.Location = new System.Drawing.Point(280, 107);
            this.MACDColor.Name = "MACDColor";
            this.MACDColor.Size = new System.Drawing.Size(111, 22);
            this.MACDColor.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(227, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "MACD";
            // 
            // MACDPropertyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MACDColor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DEAColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DIFColor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.SignalPeriod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.UpperPeriod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LowerPeriod);
            this.Name = "MACDPropertyUserControl";
            this.Size = new System.Drawing.Size(400, 140);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    public class KDJPropertyUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labJColor;
        private ComboBoxColorPicker JColor;
        private TextBoxEx M2;
        private System.Windows.Forms.Label labM2;
        private System.Windows.Forms.Label labDColor;
        private ComboBoxColorPicker DColor;
        private TextBoxEx M1;
        private System.Windows.Forms.Label labM1;
        private System.Windows.Forms.Label labKColor;
        private ComboBoxColorPicker KColor;
        private TextBoxEx N;
        private System.Windows.Forms.Label labN;
        public KDJPropertyUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// N, M1 and M2 fill the left column of text boxes, and the K, D and J colors fill the
        /// right column of pickers.
        /// </summary>
        public KDJPropertyUserControl(KDJProperty pKDJProperty)
        {
            InitializeComponent();
            N.Text = pKDJProperty.N.ToString();
            M1.Text = pKDJProperty.M1.ToString();
            M2.Text = pKDJProperty.M2.ToString();
            KColor.Color = pKDJProperty.KColor;
            DColor.Color = pKDJProperty.DColor;
            JColor.Color = pKDJProperty.JColor;
        }

        #region companent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three pickers start black, so the parameterless constructor shows K, D and J in the
        /// same color.
        /// </summary>
        private void InitializeComponent()
        {
            this.labJColor = new System.Windows.Forms.Label();
            this.JColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.M2 = new TextBoxEx();
            this.labM2 = new System.Windows.Forms.Label();
            this.labDColor = new System.Windows.Forms.Label();
            this.DColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.M1 = new TextBoxEx();
            this.labM1 = new System.Windows.Forms.Label();
            this.labKColor = new System.Windows.Forms.Label();
            this.KColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.N = new TextBoxEx();
            this.labN = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labJColor
            // 
            this.labJColor.AutoSize = true;
            this.labJColor.Location = new System.Drawing.Point(232, 107);
            this.labJColor.Name = "labJColor";
            this.labJColor.Size = new System.Drawing.Size(11, 12);
            this.labJColor.TabIndex = 23;
            this.labJColor.Text = "J";
            // 
            // JColor
            // 
            this.JColor.Color = System.Drawing.Color.Black;
            this.JColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.JColor.DropDownHeight = 1;
            this.JColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JColor.DropDownWidth = 1;
            this.JColor.FormattingEnabled = true;
            this.JColor.IntegralHeight = false;
            this.JColor.ItemHeight = 16;
            this.JColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color"});
            this.JColor.Location = new System.Drawing.Point(266, 101);
            this.JColor.Name = "JColor";
            this.JColor.Size = new System.Drawing.Size(90, 22);
            this.JColor.TabIndex = 22;
            // 
            // M2
            // 
            this.M2.Location = new System.Drawing.Point(69, 102);
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(100, 21);
            this.M2.TabIndex = 21;
            // 
            // labM2
            // 
            this.labM2.AutoSize = true;
            this.labM2.Location = new System.Drawing.Point(30, 111);
            this.labM2.Name = "labM2";
            this.labM2.Size = new System.Drawing.Size(17, 12);
            this.labM2.TabIndex = 20;
            this.labM2.Text = "M2";
            // 
            // labDColor
            // 
            this.labDColor.AutoSize = true;
            this.labDColor.Location = new System.Drawing.Point(232, 65);
            this.labDColor.Name = "labDColor";
            this.labDColor.Size = new System.Drawing.Size(11, 12);
            this.labDColor.TabIndex = 19;
            this.labDColor.Text = "D";
            // 
            // DColor
            // 
            this.DColor.Color = System.Drawing.Color.Black;
            this.DColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DColor.DropDownHeight = 1;
            this.DColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DColor.DropDownWidth = 1;
            this.DColor.FormattingEnabled = true;
            this.DColor.IntegralHeight = false;
            this.DColor.ItemHeight = 16;
            this.DColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color"});
            this.DColor.Location = new System.Drawing.Point(266, 59);
            this.DColor.Name = "DColor";
            this.DColor.Size = new System.Drawing.Size(90, 22);
            this.DColor.TabIndex = 18;
            // 
            // M1
            // 
            this.M1.Location = new System.Drawing.Point(69, 60);
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(100, 21);
            this.M1.TabIndex = 17;
            // 
            // labM1
            // 
            this.labM1.AutoSize = true;
            this.labM1.Location = new System.Drawing.Point(30, 69);
            this.labM1.Name = "labM1";
            this.labM1.Size = new System.Drawing.Size(17, 12);
            this.labM1.TabIndex = 16;
            this.labM1.Text = "M1";
            // 
            // labKColor
            // 
            this.labKColor.AutoSize = true;
            this.labKColor.Location = new System.Drawing.Point(233, 20);
            this.labKColor.Name = "labKColor";
            this.labKColor.Size = new System.Drawing.Size(11, 12);
            this.labKColor.TabIndex = 15;
            this.labKColor.Text = "K";
            // 
            // KColor
            // 
            this.KColor.Color = System.Drawing.Color.Black;
            this.KColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.KColor.DropDownHeight = 1;
            this.KColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KColor.DropDownWidth = 1;
            this.KColor.FormattingEnabled = true;
            this.KColor.IntegralHeight = false;
            this.KColor.ItemHeight = 16;
            this.KColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color"});
            this.KColor.Location = new System.Drawing.Point(267, 14);
            this.KColor.Name = "KColor";
            this.KColor.Size = new System.Drawing.Size(90, 22);
            this.KColor.TabIndex = 14;
            // 
            // N
            // 
            this.N.Location = new System.Drawing.Point(70, 15);
            this.N.Name = "N";
            this.N.Size = new System.Drawing.Size(100, 21);
            this.N.TabIndex = 13;
            // 
            // labN
            // 
            this.labN.AutoSize = true;
            this.labN.Location = new System.Drawing.Point(31, 24);
            this.labN.Name = "labN";
            this.labN.Size = new System.Drawing.Size(11, 12);
            this.labN.TabIndex = 12;
            this.labN.Text = "N";
            // 
            // KDJPropertyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labJColor);
            this.Controls.Add(this.JColor);
            this.Controls.Add(this.M2);
            this.Controls.Add(this.labM2);
            this.Controls.Add(this.labDColor);
            this.Controls.Add(this.DColor);
            this.Controls.Add(this.M1);
            this.Controls.Add(this.labM1);
            this.Controls.Add(this.labKColor);
            this.Controls.Add(this.KColor);
            this.Controls.Add(this.N);
            this.Controls.Add(this.labN);
            this.Name = "KDJPropertyUserControl";
            this.Size = new System.Drawing.Size(400, 140);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    public class BOLLPropertyUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private TextBoxEx Period;
        private System.Windows.Forms.Label label2;
        private  ComboBoxColorPicker UPColor;
        private TextBoxEx textbxWidth;
        private System.Windows.Forms.Label label3;
        private ComboBoxColorPicker DNColor;
        private System.Windows.Forms.Label label4;
        private ComboBoxColorPicker MBColor;
        private System.Windows.Forms.Label label5;
        public BOLLPropertyUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Width is written to textbxWidth, whose control Name is "Width"; a lookup by Name finds
        /// it under that name.
        /// </summary>
        public BOLLPropertyUserControl(BOLLProperty tBOLLProperty)
        {
            InitializeComponent();
            this.Period.Text = tBOLLProperty.Period.ToString();
            this.textbxWidth.Text = tBOLLProperty.Width.ToString();
            this.UPColor.Color = tBOLLProperty.UPColor;
            this.DNColor.Color = tBOLLProperty.DNColor;
            this.MBColor.Color = tBOLLProperty.MBColor;
        }

        #region companent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With TabIndex Period 1, UPColor 18, textbxWidth 20, DNColor 22, MBColor 24, tabbing
        /// alternates: Period, UP, Width, DOWN, MID.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Period = new TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.UPColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.textbxWidth = new TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.DNColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label4 = new System.Windows.Forms.Label();
            this.MBColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Period";
            // 
            // Period
            // 
            this.Period.Location = new System.Drawing.Point(76, 45);
            this.Period.Name = "Period";
            this.Period.Size = new System.Drawing.Size(100, 21);
            this.Period.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(229, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "UP";
            // 
            // UPColor
            // 
            this.UPColor.Color = System.Drawing.Color.Black;
            this.UPColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.UPColor.DropDownHeight = 1;
            this.UPColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UPColor.DropDownWidth = 1;
            this.UPColor.FormattingEnabled = true;
            this.UPColor.IntegralHeight = false;
            this.UPColor.ItemHeight = 16;
            this.UPColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.UPColor.Location = new System.Drawing.Point(261, 19);
            this.UPColor.Name = "UPColor";
            this.UPColor.Size = new System.Drawing.Size(100, 22);
            this.UPColor.TabIndex = 18;
            // 
            // textbxWidth
            // 
            this.textbxWidth.Location = new System.Drawing.Point(77, 90);
            this.textbxWidth.Name = "Width";
            this.textbxWidth.Size = new System.Drawing.Size(100, 21);
            this.textbxWidth.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "Width";
            // 
            // DNColor
            // 
            this.DNColor.Color = System.Drawing.Color.Black;
            this.DNColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DNColor.DropDownHeight = 1;
            this.DNColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DNColor.DropDownWidth = 1;
            this.DNColor.FormattingEnabled = true;
            this.DNColor.IntegralHeight = false;
            this.DNColor.ItemHeight = 16;
            this.DNColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.DNColor.Location = new System.Drawing.Point(261, 70);
            this.DNColor.Name = "DNColor";
            this.DNColor.Size = new System.Drawing.Size(100, 22);
            this.DNColor.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(229, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "DOWN";
            // 
            // MBColor
            // 
            this.MBColor.Color = System.Drawing.Color.Black;
            this.MBColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.MBColor.DropDownHeight = 1;
            this.MBColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MBColor.DropDownWidth = 1;
            this.MBColor.FormattingEnabled = true;
            this.MBColor.IntegralHeight = false;
            this.MBColor.ItemHeight = 16;
            this.MBColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.MBColor.Location = new System.Drawing.Point(262, 116);
            this.MBColor.Name = "MBColor";
            this.MBColor.Size = new System.Drawing.Size(100, 22);
            this.MBColor.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "MID";
            // 
            // BOLLPropertyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MBColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DNColor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textbxWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.UPColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Period);
            this.Controls.Add(this.label1);
            this.Name = "BOLLPropertyUserControl";
            this.Size = new System.Drawing.Size(400, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
