using System;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Tells how the product key is obtained offline, and shows the registration code to send.
	/// </summary>
	public class OfflineProductKeyRetrieval : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.TextBox tbRegistrationCode;
		private System.Windows.Forms.Button btnOK;

		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		public OfflineProductKeyRetrieval( string sApplication, string sProductVersion )
		{
			InitializeComponent();
			CenterToScreen();
			tbRegistrationCode.Text = new LicenseSupport( sApplication, sProductVersion ).RegistrationCode;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHelp = new System.Windows.Forms.Label();
			this.tbRegistrationCode = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(12, 12);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(360, 64);
			this.lblHelp.TabIndex = 0;
			this.lblHelp.Text = "Send the registration code below to BribeRia with your proof of purchase. You will receive a product key of seven parts: enter it in the Product Key fields and press Submit.";
			// 
			// tbRegistrationCode
			// 
			this.tbRegistrationCode.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegistrationCode.Location = new System.Drawing.Point(12, 84);
			this.tbRegistrationCode.Name = "tbRegistrationCode";
			this.tbRegistrationCode.ReadOnly = true;
			this.tbRegistrationCode.Size = new System.Drawing.Size(360, 24);
			this.tbRegistrationCode.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(297, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// OfflineProductKeyRetrieval
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 155);
			this.Controls.Add(this.lblHelp);
			this.Controls.Add(this.tbRegistrationCode);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OfflineProductKeyRetrieval";
			this.Text = "Product Key Offline";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
