/*
 * Shows a borderless, centered splash window sized to and painted with the image file named by
 * FormMain.brandIconName. ShowFormwelcome creates it only when that path is set and the file
 * exists, keeps it in the shared static instance, and blocks the caller for half a second after
 * showing it.
 */
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZALRIVIA.EvriRix;

namespace ZALRIVIA.EvriRix
{
	public class FormWelcome : System.Windows.Forms.Form
	{
		private static FormWelcome instance;
		public static FormWelcome Instance {
			get {
				return instance;
			}
			set {
				instance = value;
				
			}
		}
		private System.ComponentModel.IContainer components = null;
		private System.Drawing.Bitmap bitmap;
		
		public FormWelcome()
		{
			InitializeComponent();
			
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			bitmap = new Bitmap(FormMain.brandIconName);
			// Overrides the designer size so the window matches the image.
			this.ClientSize = bitmap.Size;
			using(Font font = new Font("Consoles", 10.0f)) {
			    using(Graphics g = Graphics.FromImage(bitmap)) {
			    
			    }
			}
			this.BackgroundImage = bitmap;         	
		}
		private static string logoFilePath = null;
		public static void ShowFormwelcome() {
			if( FormMain.brandIconName != null ) {
				if(File.Exists(FormMain.brandIconName)) {
					// Overwrites any earlier instance without closing it.
					instance = new FormWelcome();
					instance.Show();
					Thread.Sleep(500);
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				if(bitmap != null) {
					bitmap.Dispose();
					bitmap = null;
				}
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormWelcome
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(277, 247);
			this.Name = "FormWelcome";
			this.Text = "FormWelcome";
			this.ResumeLayout(false);

		}
	}
}
