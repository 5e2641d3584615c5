/*
 * Shows the license state of one application version: the terms text across the top, license
 * details and a registration code control below, and a Close button. The constructor checks the
 * stored license. If the check fails, it first runs ProductLicensing modally so a key can be
 * entered; Cancel there ends setup, and OK re-reads and rechecks the license. The check result
 * then drives all three child controls, with the agreement buttons hidden so the terms are for
 * display only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
    /// <summary>
    /// LicenseView
    /// </summary>
    public class LicenseView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LicenseTermsControl licenseTermsControl;
        private LicenseDetailsControl licenseControl;
        private Button btnClose;
        private RegistrationCodeControl registrationCodeControl;


        /// <summary> 
        /// Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseView));
            this.btnClose = new System.Windows.Forms.Button();
            this.registrationCodeControl = new RegistrationCodeControl();
            this.licenseControl = new LicenseDetailsControl();
            this.licenseTermsControl = new LicenseTermsControl();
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
            // registrationCodeControl
            // 
            this.registrationCodeControl.Location = new System.Drawing.Point(369, 244);
            this.registrationCodeControl.Name = "registrationCodeControl";
            this.registrationCodeControl.Padding = new System.Windows.Forms.Padding(5);
            this.registrationCodeControl.Size = new System.Drawing.Size(363, 90);
            this.registrationCodeControl.TabIndex = 3;
            // 
            // licenseControl
            // 
            this.licenseControl.Key = "";
            this.licenseControl.Location = new System.Drawing.Point(0, 244);
            this.licenseControl.Name = "licenseControl";
            this.licenseControl.Padding = new System.Windows.Forms.Padding(5);
            this.licenseControl.Size = new System.Drawing.Size(363, 177);
            this.licenseControl.TabIndex = 1;
            // 
            // licenseTermsControl
            // 
            this.licenseTermsControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.licenseTermsControl.Location = new System.Drawing.Point(0, 0);
            this.licenseTermsControl.Margin = new System.Windows.Forms.Padding(10);
            this.licenseTermsControl.Name = "licenseTermsControl";
            this.licenseTermsControl.Padding = new System.Windows.Forms.Padding(5);
            this.licenseTermsControl.Size = new System.Drawing.Size(732, 243);
            this.licenseTermsControl.TabIndex = 0;
            // 
            // LicenseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 427);
            this.Controls.Add(this.registrationCodeControl);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.licenseControl);
            this.Controls.Add(this.licenseTermsControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LicenseView";
            this.Text = "Licence View";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// LicenseView
        /// </summary>
        public LicenseView(string szApplication, string szProductVersion)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CenterToScreen();

            LicenseSupport licenseSupport = new LicenseSupport(szApplication, szProductVersion);
            LicenseStatus licenseStatus = licenseSupport.LicenseStatus;

            // License is the key LicenseSupport holds; the result of this check is passed to every
            // child control below.
            bool bLicenseCheck = licenseSupport.LicenseCheck(licenseSupport.License);
            // - show license entry
            if (!bLicenseCheck)
            {
                ProductLicensing productLicensing = new ProductLicensing(szApplication, szProductVersion);
                DialogResult dr = productLicensing.ShowDialog();
                // Any result other than Cancel or OK, such as Ignore from Buy Later, falls through
                // with bLicenseCheck still false.
                switch (dr)
                {
                    case DialogResult.Cancel:
                        // return skips filling the child controls.
                        Close();
                        return;
                    case DialogResult.OK:
                        // get details of license key entry from registry
                        licenseSupport.Update();
                        // Rechecks after Update so the key that was just entered and stored is the
                        // one validated.
                        bLicenseCheck = licenseSupport.LicenseCheck(licenseSupport.License);
                        break;
                }
            }

            // - update license details
            licenseControl.Update(szApplication, szProductVersion);

            // - update terms and conditions text box contents
            licenseTermsControl.Update(szApplication, szProductVersion, bLicenseCheck, false);
            // The terms are shown for reading only, so the accept buttons are hidden after Update
            // has set their state.
            licenseTermsControl.HideAgreementButtons(true);
            licenseTermsControl.Text = "The following terms and conditions apply to the BribeRia Product installation detailed below.";

            // - show registration control and code if product is unregistered
            registrationCodeControl.Visible = false;
            // Hidden first; the control then gets the same check result as the other two.
            registrationCodeControl.Update(szApplication, szProductVersion, bLicenseCheck);


        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

    }
}
