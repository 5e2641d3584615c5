/*
 * Asks the user to confirm entering a new product key. OK or Enter returns DialogResult.OK, and
 * Cancel or Escape returns DialogResult.Cancel. The form itself only reports the choice to whoever
 * showed it.
 */
using System;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Asks whether to renew the product key: OK clears the key fields for a new key.
	/// </summary>
	public class ProductLicenseRenewal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRenewal;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public ProductLicenseRenewal()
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
			this.lblRenewal = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRenewal
			// 
			this.lblRenewal.Location = new System.Drawing.Point(12, 12);
			this.lblRenewal.Name = "lblRenewal";
			this.lblRenewal.Size = new System.Drawing.Size(360, 48);
			this.lblRenewal.TabIndex = 0;
			this.lblRenewal.Text = "Renewing replaces the product key of this installation with the key of your renewed licence. Do you want to enter a new product key?";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(216, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ProductLicenseRenewal
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 107);
			this.Controls.Add(this.lblRenewal);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProductLicenseRenewal";
			this.Text = "Renew Product Key";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
