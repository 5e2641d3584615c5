/*
 * Shows a read-only evaluation dialog. The constructor reads the licence for the given application
 * and version, then fills the terms control and the details control from it. The Close button is
 * the only way the form acts, and it just closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Shows the evaluation state: the edition's terms and the licence details.
	/// </summary>
	public class EvaluationMode : System.Windows.Forms.Form
	{
		private BribeRia.Licensing.LicenseTermsControl licenseTermsControl;
		private BribeRia.Licensing.LicenseDetailsControl licenseDetailsControl;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Construct an instance of this form
		/// </summary>
		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		public EvaluationMode( string sApplication, string sProductVersion )
		{
			InitializeComponent();
			CenterToScreen();

			// The details control builds its own LicenseSupport inside Update. So the licence is
			// read once here for the terms check, and again there for the displayed values.
			LicenseSupport licSup = new LicenseSupport( sApplication, sProductVersion );
			licenseDetailsControl.Update( sApplication, sProductVersion );
			licenseTermsControl.Update( sApplication, sProductVersion, licSup.LicenseCheck( licSup.License ), true );
			// This form only displays the terms, so the agreement buttons are hidden.
			licenseTermsControl.HideAgreementButtons( true );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationMode));
			this.btnClose = new System.Windows.Forms.Button();
			this.licenseDetailsControl = new BribeRia.Licensing.LicenseDetailsControl();
			this.licenseTermsControl = new BribeRia.Licensing.LicenseTermsControl();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(645, 392);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// licenseDetailsControl
			// 
			this.licenseDetailsControl.Key = "";
			this.licenseDetailsControl.Location = new System.Drawing.Point(0, 244);
			this.licenseDetailsControl.Name = "licenseDetailsControl";
			this.licenseDetailsControl.Padding = new System.Windows.Forms.Padding(5);
			this.licenseDetailsControl.Size = new System.Drawing.Size(363, 177);
			this.licenseDetailsControl.TabIndex = 1;
			// 
			// licenseTermsControl
			// 
			this.licenseTermsControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.licenseTermsControl.Location = new System.Drawing.Point(0, 0);
			this.licenseTermsControl.Name = "licenseTermsControl";
			this.licenseTermsControl.Padding = new System.Windows.Forms.Padding(5);
			this.licenseTermsControl.Size = new System.Drawing.Size(732, 243);
			this.licenseTermsControl.TabIndex = 0;
			// 
			// EvaluationMode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 427);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.licenseDetailsControl);
			this.Controls.Add(this.licenseTermsControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "EvaluationMode";
			this.Text = "Evaluation Mode";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
