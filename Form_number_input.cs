/*
 * Asks for a whole count between 1 and a maximum given by the caller, and hands it to the
 * TaskEvent subscribers before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 批量新增信道: asks for a count from 1 to the given maximum and passes it to TaskEvent on OK.
    /// </summary>
    public class Form_number_input : Form
    {
        private Label label_number;
        private NumericUpDown numericUpDown_number;
        private Button button_number_ok;
        private Button button_number_cancel;
        private IContainer components = null;

        public event TaskDelegate TaskEvent;

        public Form_number_input(int max)
        {
            InitializeComponent();
            // Minimum and the starting value are 1 from InitializeComponent, so the box offers 1
            // to max.
            this.numericUpDown_number.Maximum = max;
            this.label_number.Text = "请输入新增信道数量(1-" + max + ")：";
        }

        private void button_number_ok_Click(object sender, EventArgs e)
        {
            if (TaskEvent != null)
            {
                // Subscribers run before the window closes.
                TaskEvent((int)this.numericUpDown_number.Value);
            }
            this.Close();
        }

        private void button_number_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter presses OK and Escape presses Cancel, through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_number = new System.Windows.Forms.Label();
            this.numericUpDown_number = new System.Windows.Forms.NumericUpDown();
            this.button_number_ok = new System.Windows.Forms.Button();
            this.button_number_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_number)).BeginInit();
            this.SuspendLayout();
            // 
            // label_number
            // 
            this.label_number.Location = new System.Drawing.Point(20, 22);
            this.label_number.Name = "label_number";
            this.label_number.Size = new System.Drawing.Size(170, 15);
            this.label_number.TabIndex = 0;
            this.label_number.Text = "请输入新增信道数量：";
            this.label_number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_number
            // 
            this.numericUpDown_number.Location = new System.Drawing.Point(196, 19);
            this.numericUpDown_number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_number.Name = "numericUpDown_number";
            this.numericUpDown_number.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_number.TabIndex = 1;
            this.numericUpDown_number.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_number_ok
            // 
            this.button_number_ok.Location = new System.Drawing.Point(60, 60);
            this.button_number_ok.Name = "button_number_ok";
            this.button_number_ok.Size = new System.Drawing.Size(75, 23);
            this.button_number_ok.TabIndex = 2;
            this.button_number_ok.Text = "确定";
            this.button_number_ok.UseVisualStyleBackColor = true;
            this.button_number_ok.Click += new System.EventHandler(this.button_number_ok_Click);
            // 
            // button_number_cancel
            // 
            this.button_number_cancel.Location = new System.Drawing.Point(155, 60);
            this.button_number_cancel.Name = "button_number_cancel";
            this.button_number_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_number_cancel.TabIndex = 3;
            this.button_number_cancel.Text = "取消";
            this.button_number_cancel.UseVisualStyleBackColor = true;
            this.button_number_cancel.Click += new System.EventHandler(this.button_number_cancel_Click);
            // 
            // Form_number_input
            // 
            this.AcceptButton = this.button_number_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_number_cancel;
            this.ClientSize = new System.Drawing.Size(290, 100);
            this.Controls.Add(this.button_number_cancel);
            this.Controls.Add(this.button_number_ok);
            this.Controls.Add(this.numericUpDown_number);
            this.Controls.Add(this.label_number);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_number_input";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量新增信道";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_number)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
