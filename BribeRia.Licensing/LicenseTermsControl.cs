/*
 * Shows a license agreement, a caption and a pair of accept/decline radio buttons, and reports the
 * accept state to subscribers of AgreementStatusChange. Update builds a LicenseSupport for the
 * application and version and loads the agreement file it names. It then resets the buttons to
 * declined and disabled, and the license status decides whether to unlock them or lock them as
 * accepted. Both radio handlers pass rbIAgree.Checked, so any change to either button raises the
 * event, including changes made in code by Update and SetAgreementStatus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
    /// <summary>
    /// LicenseTermsControl
    /// </summary>
    public class LicenseTermsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbLicenseTermsAndConditions;
        private System.Windows.Forms.RadioButton rbIAgree;
        private System.Windows.Forms.RadioButton rbIDoNotAgree;
        private System.Windows.Forms.RichTextBox rtbLicenseAgreement;
        private System.Windows.Forms.Label lblLicenseAgreement;
        public delegate void AgreementStatusChangeDelegate(bool bAgreed);
        /// <summary>
        /// Backing delegate for AgreementStatusChange; it stays null until a handler is added,
        /// which is why both handlers test it before calling.
        /// </summary>
        private AgreementStatusChangeDelegate agreementStatusChange;

        public event AgreementStatusChangeDelegate AgreementStatusChange
        {
            add { agreementStatusChange += value; }
            remove { agreementStatusChange -= value; }
        }
        /// <summary>
        /// LicenseTermsControl
        /// </summary>
        public LicenseTermsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update
        /// </summary>
        public void Update(string szApplication, string szProductVersion, bool licensePresent, bool showEditionLicense)
        {
            LicenseSupport licenseSupport = new LicenseSupport(szApplication, szProductVersion);
            LicenseStatus licenseStatus = licenseSupport.LicenseStatus;
            // showEditionLicense is passed straight through to the agreement path lookup.
            string licenseAgreementPathName = licenseSupport.GetLicenseAgreementPathName(showEditionLicense);

            // With no path the rich text box keeps whatever it showed before.
            if (licenseAgreementPathName != null)
                rtbLicenseAgreement.LoadFile(licenseAgreementPathName);

            // Reset to declined and locked before the status is examined; these setters raise
            // CheckedChanged, so subscribers may hear false here even when the status then shows
            // the terms as accepted.
            rbIAgree.Checked = false;
            rbIAgree.Enabled = false;
            rbIDoNotAgree.Enabled = false;
            rbIDoNotAgree.Checked = true;

            // Without a license present the reset state stands, whatever the status is.
            if (licensePresent)
            {

                switch (licenseStatus)
                {
                    case LicenseStatus.Invalid:
                        break;
                    // Evaluation and Reader leave the choice to the user, starting from declined.
                    case LicenseStatus.Evaluation:
                    case LicenseStatus.Reader:
                        rbIAgree.Enabled = true;
                        rbIDoNotAgree.Enabled = true;
                        break;
                    // Expired, TermExpiring and InTerm show as accepted but locked; checking
                    // rbIAgree unchecks rbIDoNotAgree because both share the group box.
                    default:
                        rbIAgree.Checked = true;
                        rbIAgree.Enabled = false;
                        rbIDoNotAgree.Enabled = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public override string Text
        {
            // Only the setter is overridden: assigning Text sets the caption label, while reading
            // Text still returns the base control text.
            set { lblLicenseAgreement.Text = value; }
        }

        /// <summary>
        /// HideAgreementButtons
        /// </summary>
        public void HideAgreementButtons(bool bHide)
        {
            rbIAgree.Visible = !bHide;
            rbIDoNotAgree.Visible = !bHide;
        }

        /// <summary>
        /// SetAgreementStatus
        /// </summary>
        public void SetAgreementStatus(bool bAgreed)
        {
            // true checks rbIAgree and so unchecks rbIDoNotAgree; false only clears rbIAgree and
            // does not check rbIDoNotAgree.
            rbIAgree.Checked = bAgreed;
        }

        /// <summary>
        /// Both handlers report rbIAgree.Checked rather than the sender's own state, so a switch
        /// between the buttons raises the event once per button with the same value.
        /// </summary>
        private void rbIDoNotAgree_CheckedChanged(object sender, System.EventArgs e)
        {
            if (agreementStatusChange != null)
                agreementStatusChange(rbIAgree.Checked);
        }

        private void rbIAgree_CheckedChanged(object sender, System.EventArgs e)
        {
            if (agreementStatusChange != null)
                agreementStatusChange(rbIAgree.Checked);
        }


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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbLicenseTermsAndConditions = new System.Windows.Forms.GroupBox();
            this.rbIAgree = new System.Windows.Forms.RadioButton();
            this.rbIDoNotAgree = new System.Windows.Forms.RadioButton();
            this.rtbLicenseAgreement = new System.Windows.Forms.RichTextBox();
            this.lblLicenseAgreement = new System.Windows.Forms.Label();
            this.gbLicenseTermsAndConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLicenseTermsAndConditions
            // 
            this.gbLicenseTermsAndConditions.Controls.Add(this.rbIAgree);
            this.gbLicenseTermsAndConditions.Controls.Add(this.rbIDoNotAgree);
            this.gbLicenseTermsAndConditions.Controls.Add(this.rtbLicenseAgreement);
            this.gbLicenseTermsAndConditions.Controls.Add(this.lblLicenseAgreement);
            this.gbLicenseTermsAndConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLicenseTermsAndConditions.Location = new System.Drawing.Point(5, 5);
            this.gbLicenseTermsAndConditions.Name = "gbLicenseTermsAndConditions";
            this.gbLicenseTermsAndConditions.Size = new System.Drawing.Size(790, 243);
            this.gbLicenseTermsAndConditions.TabIndex = 8;
            this.gbLicenseTermsAndConditions.TabStop = false;
            this.gbLicenseTermsAndConditions.Text = "License Terms and Conditions";
            // 
            // rbIAgree
            // 
            this.rbIAgree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbIAgree.Location = new System.Drawing.Point(474, 210);
            this.rbIAgree.Name = "rbIAgree";
            this.rbIAgree.Size = new System.Drawing.Size(104, 24);
            this.rbIAgree.TabIndex = 3;
            this.rbIAgree.Text = "I Accept";
            this.rbIAgree.CheckedChanged += new System.EventHandler(this.rbIAgree_CheckedChanged);
            // 
            // rbIDoNotAgree
            // 
            this.rbIDoNotAgree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbIDoNotAgree.Checked = true;
            this.rbIDoNotAgree.Location = new System.Drawing.Point(233, 210);
            this.rbIDoNotAgree.Name = "rbIDoNotAgree";
            this.rbIDoNotAgree.Size = new System.Drawing.Size(104, 24);
            this.rbIDoNotAgree.TabIndex = 2;
            this.rbIDoNotAgree.TabStop = true;
            this.rbIDoNotAgree.Text = "I Do Not Accept";
            this.rbIDoNotAgree.CheckedChanged += new System.EventHandler(this.rbIDoNotAgree_CheckedChanged);
            // 
            // rtbLicenseAgreement
            // 
            this.rtbLicenseAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbLicenseAgreement.Location = new System.Drawing.Point(16, 64);
            this.rtbLicenseAgreement.Name = "rtbLicenseAgreement";
            this.rtbLicenseAgreement.ReadOnly = true;
            this.rtbLicenseAgreement.Size = new System.Drawing.Size(755, 140);
            this.rtbLicenseAgreement.TabIndex = 1;
            this.rtbLicenseAgreement.Text = "";
            // 
            // lblLicenseAgreement
            // 
            this.lblLicenseAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLicenseAgreement.Location = new System.Drawing.Point(16, 24);
            this.lblLicenseAgreement.Name = "lblLicenseAgreement";
            this.lblLicenseAgreement.Size = new System.Drawing.Size(755, 32);
            this.lblLicenseAgreement.TabIndex = 0;
            this.lblLicenseAgreement.Text = "It is important that you read the Legal Notice below. If you accept the License T" +
                "erms and Conditions and wish to register,  click \"I accept\". ";
            // 
            // LicenseTermsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbLicenseTermsAndConditions);
            this.Name = "LicenseTermsControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(800, 253);
            this.gbLicenseTermsAndConditions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
