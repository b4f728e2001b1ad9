using System.Drawing;
using System.Windows.Forms;

namespace TELVELORCanvas
{
	/// <summary>
	/// Summary description for ToolSettings.
	/// </summary>
	public class ToolSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base form
		/// release its own handle and controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ToolSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(154, 164);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "ToolSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Tool Settings";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A manually positioned, resizable tool window that stays out of the taskbar; the owner is
		/// expected to set its location.
		/// </summary>
		public ToolSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	}
}
