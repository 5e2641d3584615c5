/*
 * Shows a fixed help text on getting the product key online. Its OK button is also the accept
 * button, so OK or Enter returns DialogResult.OK; the constructor only builds and centres the
 * form.
 */
using System;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Tells how the product key is obtained online.
	/// </summary>
	public class OnlineProductKeyRetrieval : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.Button btnOK;

		public OnlineProductKeyRetrieval()
		{
			InitializeComponent();
			CenterToScreen();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHelp = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(12, 12);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(360, 64);
			this.lblHelp.TabIndex = 0;
			this.lblHelp.Text = "Accept the license terms and press Submit. Your registration code is sent to the BribeRia licence server, which answers with the product key for your purchased license and registers it on this computer.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(297, 84);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// OnlineProductKeyRetrieval
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 119);
			this.Controls.Add(this.lblHelp);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OnlineProductKeyRetrieval";
			this.Text = "Product Key Online";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
