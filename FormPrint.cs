/*
 * Shows text read-only and prints it page by page, with the text box as the only source for
 * printing. The Print button opens the print dialog. PrintDocument.Print then raises BeginPrint
 * once and PrintPage once per page. printLine is shared between these handlers: BeginPrint resets
 * it and each PrintPage continues from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 打印窗口. Shows the text it is given; 打印 prints it through the print dialog and closes with
    /// DialogResult.OK.
    /// </summary>
    public class FormPrint : Form
    {
        private TextBox textBox_print;
        private Button button_print;
        private Button button_close;
        private PrintDocument printDocument;
        private IContainer components = null;

        // The line the next page starts with.
        private int printLine = 0;

        public FormPrint(string printMsg)
        {
            InitializeComponent();
            // Null becomes empty, and both bare LF and CRLF breaks become CRLF without doubling
            // the CR, so the multiline box shows every break and Lines splits on it.
            this.textBox_print.Text = (printMsg ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDialog dlg = new PrintDialog();
                dlg.Document = this.printDocument;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Setting DialogResult closes the modal window after printing; a cancelled
                    // print dialog leaves it open.
                    this.printDocument.Print();
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (InvalidPrinterException ex)
            {
                // No printer is installed.
                new FormMsg(this.Text, this.button_close.Text, "", ex.Message).ShowDialog();
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset a second print would start past the last line and give one blank
            // page.
            printLine = 0;
        }

        /// <summary>
        /// Prints as many lines as fit between the margins and asks for another page while lines remain.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            string[] lines = this.textBox_print.Lines;
            // In points (k per hundredth of an inch, the margins' unit): Mono's printer graphics
            // places text in points whatever the page unit, and lines in that unit.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // 72 points per inch over 100 hundredths gives 0.72, so a margin of 100 hundredths
            // (one inch) lands at 72 points.
            float k = 72f / 100;
            float lineHeight = this.textBox_print.Font.GetHeight(e.Graphics);
            float y = e.MarginBounds.Top * k;
            StringFormat format = new StringFormat();
            // The tab stop interval is 120 hundredths of an inch, which is 86.4 points.
            format.SetTabStops(0, new float[] { 120 * k });
            // A line is drawn only if it ends above the bottom margin; with MarginBounds from 100
            // to 1000, lines fill 72 to 720 points.
            while (printLine < lines.Length && y + lineHeight <= e.MarginBounds.Bottom * k)
            {
                e.Graphics.DrawString(lines[printLine], this.textBox_print.Font, Brushes.Black, e.MarginBounds.Left * k, y, format);
                y += lineHeight;
                printLine++;
            }
            // Empty text prints one blank page.
            e.HasMorePages = printLine < lines.Length;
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
            this.textBox_print = new System.Windows.Forms.TextBox();
            this.button_print = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // textBox_print
            // 
            this.textBox_print.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_print.Location = new System.Drawing.Point(12, 12);
            this.textBox_print.Multiline = true;
            this.textBox_print.Name = "textBox_print";
            this.textBox_print.ReadOnly = true;
            this.textBox_print.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_print.Size = new System.Drawing.Size(560, 380);
            this.textBox_print.TabIndex = 0;
            this.textBox_print.WordWrap = false;
            // 
            // button_print
            // 
            this.button_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_print.Location = new System.Drawing.Point(416, 405);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(75, 23);
            this.button_print.TabIndex = 1;
            this.button_print.Text = "打印";
            this.button_print.UseVisualStyleBackColor = true;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.Location = new System.Drawing.Point(497, 405);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 23);
            this.button_close.TabIndex = 2;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "打印";
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // FormPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_close;
            this.ClientSize = new System.Drawing.Size(584, 440);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_print);
            this.Controls.Add(this.textBox_print);
            this.MinimizeBox = false;
            this.Name = "FormPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
