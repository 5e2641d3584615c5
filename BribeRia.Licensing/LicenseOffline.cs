/*
 * Shows a fixed dialog for offline registration that keeps four child controls in step for one
 * application name and version. The constructor stores the name and version, subscribes to two
 * child-control events and then calls Update. Update reads the license state through
 * LicenseSupport. If no license is present, it first shows a ProductLicensing dialog, closing this
 * form on Cancel and re-checking on OK. It then refreshes every child control. Agreeing or
 * withdrawing agreement in the terms control shows or masks the registration code, and a product
 * registration runs Update again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BribeRia.Licensing.Assignment;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Summary description for LicenseOffline.
	/// </summary>
	public class LicenseOffline : System.Windows.Forms.Form
	{
		#region Members

		Assignment.Assignment assignment = new Assignment.Assignment();
		string m_sApplication = string.Empty;
		string m_sProductVersion = string.Empty;
		private BribeRia.Licensing.LicenseTermsControl licenseTermsControl;
		protected BribeRia.Licensing.ProductKeyControl productKeyControl;
		private BribeRia.Licensing.LicenseDetailsControl licenseDetailsControl;
		protected BribeRia.Licensing.RegistrationCodeControl registrationCodeControl;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Construct / Destruct
		/// <summary>
		/// Construct an instance of this form
		/// </summary>
		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		public LicenseOffline( string sApplication, string sProductVersion )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			CenterToScreen();
			// These fields must be set before Update runs at the end of the constructor, because
			// Update builds every LicenseSupport and child refresh from them.
			m_sApplication = sApplication;
			m_sProductVersion = sProductVersion;


			// Subscriptions follow InitializeComponent, since the controls do not exist before it.
			licenseTermsControl.AgreementStatusChange += new LicenseTermsControl.AgreementStatusChangeDelegate( licenseTermsControl_AgreementStatusChange );
			productKeyControl.ProductRegistered += new ProductKeyControl.ProductRegisteredDelegate( productKeyControl_ProductRegistered );
			Update();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Efficient event processing

		private void licenseTermsControl_AgreementStatusChange( bool bAgreed )
		{
			registrationCodeControl.SetRegCodeControls(bAgreed);
			// Product key fields are cleared for entry only when agreement is withdrawn; the
			// conditional is simply the negation of bAgreed.
			productKeyControl.ClearLicenseFieldsForUserEntry((bAgreed ? false : true) );
		}
		
		private void productKeyControl_ProductRegistered()
		{
			// Runs the whole refresh again so the children reflect the newly registered license.
			Update();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseOffline));
			this.btnClose = new System.Windows.Forms.Button();
			this.registrationCodeControl = new BribeRia.Licensing.RegistrationCodeControl();
			this.licenseDetailsControl = new BribeRia.Licensing.LicenseDetailsControl();
			this.productKeyControl = new BribeRia.Licensing.ProductKeyControl();
			this.licenseTermsControl = new BribeRia.Licensing.LicenseTermsControl();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(652, 514);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// registrationCodeControl
			// 
			this.registrationCodeControl.Location = new System.Drawing.Point(363, 355);
			this.registrationCodeControl.Name = "registrationCodeControl";
			this.registrationCodeControl.Padding = new System.Windows.Forms.Padding(5);
			this.registrationCodeControl.Size = new System.Drawing.Size(376, 90);
			this.registrationCodeControl.TabIndex = 3;
			// 
			// licenseDetailsControl
			// 
			this.licenseDetailsControl.Key = "";
			this.licenseDetailsControl.Location = new System.Drawing.Point(0, 355);
			this.licenseDetailsControl.Name = "licenseDetailsControl";
			this.licenseDetailsControl.Padding = new System.Windows.Forms.Padding(5);
			this.licenseDetailsControl.Size = new System.Drawing.Size(357, 184);
			this.licenseDetailsControl.TabIndex = 2;
			// 
			// productKeyControl
			// 
			this.productKeyControl.Location = new System.Drawing.Point(0, 253);
			this.productKeyControl.Name = "productKeyControl";
			this.productKeyControl.Padding = new System.Windows.Forms.Padding(5);
			this.productKeyControl.Size = new System.Drawing.Size(739, 96);
			this.productKeyControl.TabIndex = 1;
			// 
			// licenseTermsControl
			// 
			this.licenseTermsControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.licenseTermsControl.Location = new System.Drawing.Point(0, 0);
			this.licenseTermsControl.Name = "licenseTermsControl";
			this.licenseTermsControl.Padding = new System.Windows.Forms.Padding(5);
			this.licenseTermsControl.Size = new System.Drawing.Size(739, 247);
			this.licenseTermsControl.TabIndex = 0;
			// 
			// LicenseOffline
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(739, 549);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.registrationCodeControl);
			this.Controls.Add(this.licenseDetailsControl);
			this.Controls.Add(this.productKeyControl);
			this.Controls.Add(this.licenseTermsControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "LicenseOffline";
			this.Text = "Register Offline";
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Update stuff after construct / properties changed
		/// </summary>
		private void Update()
		{
			LicenseSupport licSup = new LicenseSupport( m_sApplication, m_sProductVersion);
			// The status is read once here and not re-read after the dialog below, so the
			// evaluation flag and the terms text use the state from before registration.
			LicenseStatus status = licSup.LicenseStatus;
			bool bLicensePresent = licSup.LicenseCheck( licSup.License );

			if( !bLicensePresent )
			{
				ProductLicensing prodLic = new ProductLicensing( m_sApplication, m_sProductVersion);
				DialogResult res = prodLic.ShowDialog();
				// Any dialog result other than Cancel or OK leaves bLicensePresent false and
				// carries on with the refresh.
				switch( res )
				{
					case DialogResult.Cancel:
						// Returning right after Close skips refreshing the child controls.
						this.Close();
						return;
					case DialogResult.OK:
						licSup.Update();
						bLicensePresent = licSup.LicenseCheck( licSup.License );
						break;
				}
			}

			licenseDetailsControl.Update( m_sApplication, m_sProductVersion );
			// The last argument is true only when the status read above is Evaluation.
			licenseTermsControl.Update( m_sApplication, m_sProductVersion, bLicensePresent, ( status == LicenseStatus.Evaluation) );
			registrationCodeControl.Update( m_sApplication, m_sProductVersion, bLicensePresent );
			productKeyControl.Update( m_sApplication, m_sProductVersion, bLicensePresent );

			switch( status )
			{
				// For Invalid, Reader and Evaluation the terms control keeps whatever text its own
				// Update set; any other status replaces it with the already-agreed message.
				case LicenseStatus.Invalid: // defaults set for invalid key
				case LicenseStatus.Reader:
				case LicenseStatus.Evaluation:
					break;
				default:
					licenseTermsControl.Text = "The terms of the license agreement below has been previously agreed and a License Key has been granted.";
					break;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}
	}
}
