/*
 * A fixed-size dialog that shows the given title, a heading, and one list row for each error
 * string; its OK button is also the accept button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelbeTix
{
	/// <summary>
	/// Lists every error that stopped a configuration from being saved.
	/// </summary>
	public class ValidationReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.ListBox listBoxErrors;
		private System.Windows.Forms.Button buttonClose;

		public ValidationReport(string title, string heading, string[] errors)
		{
			InitializeComponent();
			this.Text = title;
			lblHeading.Text = heading;
			// A null errors array throws ArgumentNullException.
			listBoxErrors.Items.AddRange(errors);
		}

		private void InitializeComponent()
		{
			this.lblHeading = new System.Windows.Forms.Label();
			this.listBoxErrors = new System.Windows.Forms.ListBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHeading
			// 
			this.lblHeading.Location = new System.Drawing.Point(8, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(464, 20);
			this.lblHeading.TabIndex = 0;
			// 
			// listBoxErrors
			// 
			this.listBoxErrors.HorizontalScrollbar = true;
			this.listBoxErrors.Location = new System.Drawing.Point(8, 32);
			this.listBoxErrors.Name = "listBoxErrors";
			this.listBoxErrors.Size = new System.Drawing.Size(464, 199);
			this.listBoxErrors.TabIndex = 1;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(392, 240);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 26);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "OK";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// ValidationReport
			// 
			this.AcceptButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(480, 274);
			this.Controls.Add(this.lblHeading);
			this.Controls.Add(this.listBoxErrors);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ValidationReport";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Hide();
		}
	}
}
