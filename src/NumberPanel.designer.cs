using System;
using System.ComponentModel;

namespace PelmeLix
{
    partial class NumberPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 设计器

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.bt_OK = new DevExpress.XtraEditors.SimpleButton();
            this.bt_clear = new DevExpress.XtraEditors.SimpleButton();
            this.bt_Point = new DevExpress.XtraEditors.SimpleButton();
            this.bt_sign = new DevExpress.XtraEditors.SimpleButton();
            this.bt_0 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_3 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_2 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_1 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_6 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_5 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_4 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_9 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_8 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_7 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_Input = new DevExpress.XtraEditors.LabelControl();
            this.lb_infoMaxValue = new DevExpress.XtraEditors.LabelControl();
            this.lb_infoMinValue = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Range = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Range)).BeginInit();
            this.panelControl_Range.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Appearance.Options.UseBackColor = true;
            this.panel2.Controls.Add(this.bt_OK);
            this.panel2.Controls.Add(this.bt_clear);
            this.panel2.Controls.Add(this.bt_Point);
            this.panel2.Controls.Add(this.bt_sign);
            this.panel2.Controls.Add(this.bt_0);
            this.panel2.Controls.Add(this.bt_3);
            this.panel2.Controls.Add(this.bt_2);
            this.panel2.Controls.Add(this.bt_1);
            this.panel2.Controls.Add(this.bt_6);
            this.panel2.Controls.Add(this.bt_5);
            this.panel2.Controls.Add(this.bt_4);
            this.panel2.Controls.Add(this.bt_9);
            this.panel2.Controls.Add(this.bt_8);
            this.panel2.Controls.Add(this.bt_7);
            this.panel2.Controls.Add(this.lb_Input);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(153, 182);
            this.panel2.TabIndex = 1;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(115, 110);
            this.bt_OK.Margin = new System.Windows.Forms.Padding(4);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(33, 65);
            this.bt_OK.TabIndex = 29;
            this.bt_OK.Text = "OK";
            this.bt_OK.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_clear
            // 
            this.bt_clear.Location = new System.Drawing.Point(115, 42);
            this.bt_clear.Margin = new System.Windows.Forms.Padding(4);
            this.bt_clear.Name = "bt_clear";
            this.bt_clear.Size = new System.Drawing.Size(33, 65);
            this.bt_clear.TabIndex = 28;
            this.bt_clear.Text = "C";
            this.bt_clear.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_Point
            // 
            this.bt_Point.Location = new System.Drawing.Point(79, 144);
            this.bt_Point.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Point.Name = "bt_Point";
            this.bt_Point.Size = new System.Drawing.Size(33, 31);
            this.bt_Point.TabIndex = 27;
            this.bt_Point.Text = ".";
            this.bt_Point.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_sign
            // 
            this.bt_sign.Location = new System.Drawing.Point(7, 144);
            this.bt_sign.Margin = new System.Windows.Forms.Padding(4);
            this.bt_sign.Name = "bt_sign";
            this.bt_sign.Size = new System.Drawing.Size(33, 31);
            this.bt_sign.TabIndex = 26;
            this.bt_sign.Text = "+/-";
            this.bt_sign.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_0
            // 
            this.bt_0.Location = new System.Drawing.Point(43, 144);
            this.bt_0.Margin = new System.Windows.Forms.Padding(4);
            this.bt_0.Name = "bt_0";
            this.bt_0.Size = new System.Drawing.Size(33, 31);
            this.bt_0.TabIndex = 25;
            this.bt_0.Text = "0";
            this.bt_0.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_3
            // 
            this.bt_3.Location = new System.Drawing.Point(79, 110);
            this.bt_3.Margin = new System.Windows.Forms.Padding(4);
            this.bt_3.Name = "bt_3";
            this.bt_3.Size = new System.Drawing.Size(33, 31);
            this.bt_3.TabIndex = 24;
            this.bt_3.Text = "3";
            this.bt_3.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_2
            // 
            this.bt_2.Location = new System.Drawing.Point(43, 110);
            this.bt_2.Margin = new System.Windows.Forms.Padding(4);
            this.bt_2.Name = "bt_2";
            this.bt_2.Size = new System.Drawing.Size(33, 31);
            this.bt_2.TabIndex = 23;
            this.bt_2.Text = "2";
            this.bt_2.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_1
            // 
            this.bt_1.Location = new System.Drawing.Point(7, 110);
            this.bt_1.Margin = new System.Windows.Forms.Padding(4);
            this.bt_1.Name = "bt_1";
            this.bt_1.Size = new System.Drawing.Size(33, 31);
            this.bt_1.TabIndex = 22;
            this.bt_1.Text = "1";
            this.bt_1.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_6
            // 
            this.bt_6.Location = new System.Drawing.Point(79, 76);
            this.bt_6.Margin = new System.Windows.Forms.Padding(4);
            this.bt_6.Name = "bt_6";
            this.bt_6.Size = new System.Drawing.Size(33, 31);
            this.bt_6.TabIndex = 21;
            this.bt_6.Text = "6";
            this.bt_6.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_5
            // 
            this.bt_5.Location = new System.Drawing.Point(43, 76);
            this.bt_5.Margin = new System.Windows.Forms.Padding(4);
            this.bt_5.Name = "bt_5";
            this.bt_5.Size = new System.Drawing.Size(33, 31);
            this.bt_5.TabIndex = 20;
            this.bt_5.Text = "5";
            this.bt_5.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_4
            // 
            this.bt_4.Location = new System.Drawing.Point(7, 76);
            this.bt_4.Margin = new System.Windows.Forms.Padding(4);
            this.bt_4.Name = "bt_4";
            this.bt_4.Size = new System.Drawing.Size(33, 31);
            this.bt_4.TabIndex = 19;
            this.bt_4.Text = "4";
            this.bt_4.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_9
            // 
            this.bt_9.Location = new System.Drawing.Point(79, 42);
            this.bt_9.Margin = new System.Windows.Forms.Padding(4);
            this.bt_9.Name = "bt_9";
            this.bt_9.Size = new System.Drawing.Size(33, 31);
            this.bt_9.TabIndex = 18;
            this.bt_9.Text = "9";
            this.bt_9.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_8
            // 
            this.bt_8.Location = new System.Drawing.Point(43, 42);
            this.bt_8.Margin = new System.Windows.Forms.Padding(4);
            this.bt_8.Name = "bt_8";
            this.bt_8.Size = new System.Drawing.Size(33, 31);
            this.bt_8.TabIndex = 17;
            this.bt_8.Text = "8";
            this.bt_8.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // bt_7
            // 
            this.bt_7.Location = new System.Drawing.Point(7, 42);
            this.bt_7.Margin = new System.Windows.Forms.Padding(4);
            this.bt_7.Name = "bt_7";
            this.bt_7.Size = new System.Drawing.Size(33, 31);
            this.bt_7.TabIndex = 16;
            this.bt_7.Text = "7";
            this.bt_7.Click += new System.EventHandler(this.bt_Num_Click);
            // 
            // lb_Input
            // 
            this.lb_Input.Appearance.Options.UseTextOptions = true;
            this.lb_Input.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_Input.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb_Input.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lb_Input.Location = new System.Drawing.Point(7, 6);
            this.lb_Input.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Input.Name = "lb_Input";
            this.lb_Input.Size = new System.Drawing.Size(141, 29);
            this.lb_Input.TabIndex = 15;
            this.lb_Input.Text = "0";
            this.lb_Input.TextChanged += new System.EventHandler(this.lb_Input_TextChanged);
            // 
            // lb_infoMaxValue
            // 
            this.lb_infoMaxValue.Appearance.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_infoMaxValue.Appearance.Options.UseFont = true;
            this.lb_infoMaxValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb_infoMaxValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lb_infoMaxValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_infoMaxValue.Location = new System.Drawing.Point(2, 2);
            this.lb_infoMaxValue.Margin = new System.Windows.Forms.Padding(4);
            this.lb_infoMaxValue.Name = "lb_infoMaxValue";
            this.lb_infoMaxValue.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.lb_infoMaxValue.Size = new System.Drawing.Size(149, 28);
            this.lb_infoMaxValue.TabIndex = 3;
            // 
            // lb_infoMinValue
            // 
            this.lb_infoMinValue.Appearance.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_infoMinValue.Appearance.Options.UseFont = true;
            this.lb_infoMinValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb_infoMinValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lb_infoMinValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_infoMinValue.Location = new System.Drawing.Point(2, 30);
            this.lb_infoMinValue.Margin = new System.Windows.Forms.Padding(4);
            this.lb_infoMinValue.Name = "lb_infoMinValue";
            this.lb_infoMinValue.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.lb_infoMinValue.Size = new System.Drawing.Size(149, 28);
            this.lb_infoMinValue.TabIndex = 4;
            // 
            // panelControl_Range
            // 
            this.panelControl_Range.Controls.Add(this.lb_infoMinValue);
            this.panelControl_Range.Controls.Add(this.lb_infoMaxValue);
            this.panelControl_Range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Range.Location = new System.Drawing.Point(0, 182);
            this.panelControl_Range.Name = "panelControl_Range";
            this.panelControl_Range.Size = new System.Drawing.Size(153, 64);
            this.panelControl_Range.TabIndex = 5;
            // 
            // NumberPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(153, 246);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl_Range);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(21, 49);
            this.Name = "NumberPanel";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.NumberPanel_Activated);
            this.Deactivate += new System.EventHandler(this.NumberPanel_Deactivate);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberPanel_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Range)).EndInit();
            this.panelControl_Range.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.LabelControl lb_Input;
        private DevExpress.XtraEditors.SimpleButton bt_OK;
        private DevExpress.XtraEditors.SimpleButton bt_clear;
        private DevExpress.XtraEditors.SimpleButton bt_Point;
        private DevExpress.XtraEditors.SimpleButton bt_sign;
        private DevExpress.XtraEditors.SimpleButton bt_0;
        private DevExpress.XtraEditors.SimpleButton bt_3;
        private DevExpress.XtraEditors.SimpleButton bt_2;
        private DevExpress.XtraEditors.SimpleButton bt_1;
        private DevExpress.XtraEditors.SimpleButton bt_6;
        private DevExpress.XtraEditors.SimpleButton bt_5;
        private DevExpress.XtraEditors.SimpleButton bt_4;
        private DevExpress.XtraEditors.SimpleButton bt_9;
        private DevExpress.XtraEditors.SimpleButton bt_8;
        private DevExpress.XtraEditors.SimpleButton bt_7;
        private DevExpress.XtraEditors.LabelControl lb_infoMaxValue;
        private DevExpress.XtraEditors.LabelControl lb_infoMinValue;
        private DevExpress.XtraEditors.PanelControl panelControl_Range;
    }
}
