/*
 * Collects a seven-part product key in text fields A to G, each five characters, upper-casing
 * input and moving focus to the next field as each one fills. The host calls Update to read the
 * license status, which decides whether the fields are masked and read-only or cleared, and which
 * of Submit or Renew is shown. OnlineSubmission sets the mode flag that both the submit and help
 * handlers read. On submit, the key comes from the OnlineSubmit subscriber (online) or from the
 * joined fields (offline), and is passed with the application name and version to assignment.B2. A
 * true result raises ProductRegistered; false clears the fields for re-entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using BribeRia.Licensing.Assignment;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Summary for ProductKeyControl
	/// </summary>
    public class ProductKeyControl : UserControl
	{
        /// <summary>
        /// Owns the tooltip, so disposing this container in Dispose also releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbProductKey;
        private System.Windows.Forms.Button btnRenew;
        private System.Windows.Forms.Label lblHypLic6;
        private System.Windows.Forms.Label lblLicG;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox tbProdKeyG;
        private System.Windows.Forms.Label lblHypLic5;
        private System.Windows.Forms.Label lblLicF;
        private System.Windows.Forms.TextBox tbProdKeyF;
        private System.Windows.Forms.Label lblHypLic4;
        private System.Windows.Forms.Label lblLicE;
        private System.Windows.Forms.TextBox tbProdKeyE;
        private System.Windows.Forms.Label lblHypLic3;
        private System.Windows.Forms.Label lblHypLic2;
        private System.Windows.Forms.Label lblLicD;
        private System.Windows.Forms.Label lblLicC;
        private System.Windows.Forms.Label lblLicB;
        private System.Windows.Forms.TextBox tbProdKeyD;
        private System.Windows.Forms.TextBox tbProdKeyC;
        private System.Windows.Forms.TextBox tbProdKeyB;
        private System.Windows.Forms.Label lblHypLic1;
        private System.Windows.Forms.Label lblLicA;
        private System.Windows.Forms.TextBox tbProdKeyA;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Snapshot of the status read by the most recent Update call; it selects that call's
        /// switch case.
        /// </summary>
        private LicenseStatus m_licenseStatus;           // License status.
        /// <summary>
        /// Written only by OnlineSubmission; btnSubmit_Click and btnHelp_Click read it to choose
        /// between the online and offline paths.
        /// </summary>
        private bool m_onLineSubmission;                 // True == online submission (default).

        /// <summary>
        /// Set by Update and passed to B2 and the offline help dialog; both stay empty strings
        /// until Update has run.
        /// </summary>
        private string m_sApplication    = String.Empty;   // Name of the specified applicationA.
        private string m_sProductVersion = String.Empty;   // Product Version.

		/// <summary>
		/// Raised only after B2 returns true, before the thank-you message is shown.
		/// </summary>
		public delegate void ProductRegisteredDelegate();
		public event ProductRegisteredDelegate ProductRegistered;

        /// <summary>
        /// In online mode the subscriber's return value is taken as the key; with no subscriber the
        /// key stays empty and the submit does nothing further.
        /// </summary>
        public delegate string OnlineSubmitDelegate();
        public event OnlineSubmitDelegate OnlineSubmit;


		/// <summary>
		/// Submit, Renew and Help all start disabled and Renew starts hidden; Update and
		/// OnlineSubmission change that state later.
		/// </summary>
		public ProductKeyControl()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on the Dispose() path, not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base call disposes the child controls added to Controls.
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbProductKey = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnRenew = new System.Windows.Forms.Button();
			this.lblHypLic6 = new System.Windows.Forms.Label();
			this.lblLicG = new System.Windows.Forms.Label();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.tbProdKeyG = new System.Windows.Forms.TextBox();
			this.lblHypLic5 = new System.Windows.Forms.Label();
			this.lblLicF = new System.Windows.Forms.Label();
			this.tbProdKeyF = new System.Windows.Forms.TextBox();
			this.lblHypLic4 = new System.Windows.Forms.Label();
			this.lblLicE = new System.Windows.Forms.Label();
			this.tbProdKeyE = new System.Windows.Forms.TextBox();
			this.lblHypLic3 = new System.Windows.Forms.Label();
			this.lblHypLic2 = new System.Windows.Forms.Label();
			this.lblLicD = new System.Windows.Forms.Label();
			this.lblLicC = new System.Windows.Forms.Label();
			this.lblLicB = new System.Windows.Forms.Label();
			this.tbProdKeyD = new System.Windows.Forms.TextBox();
			this.tbProdKeyC = new System.Windows.Forms.TextBox();
			this.tbProdKeyB = new System.Windows.Forms.TextBox();
			this.lblHypLic1 = new System.Windows.Forms.Label();
			this.lblLicA = new System.Windows.Forms.Label();
			this.tbProdKeyA = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gbProductKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbProductKey
			// 
			this.gbProductKey.Controls.Add(this.btnHelp);
			this.gbProductKey.Controls.Add(this.btnRenew);
			this.gbProductKey.Controls.Add(this.lblHypLic6);
			this.gbProductKey.Controls.Add(this.lblLicG);
			this.gbProductKey.Controls.Add(this.btnSubmit);
			this.gbProductKey.Controls.Add(this.tbProdKeyG);
			this.gbProductKey.Controls.Add(this.lblHypLic5);
			this.gbProductKey.Controls.Add(this.lblLicF);
			this.gbProductKey.Controls.Add(this.tbProdKeyF);
			this.gbProductKey.Controls.Add(this.lblHypLic4);
			this.gbProductKey.Controls.Add(this.lblLicE);
			this.gbProductKey.Controls.Add(this.tbProdKeyE);
			this.gbProductKey.Controls.Add(this.lblHypLic3);
			this.gbProductKey.Controls.Add(this.lblHypLic2);
			this.gbProductKey.Controls.Add(this.lblLicD);
			this.gbProductKey.Controls.Add(this.lblLicC);
			this.gbProductKey.Controls.Add(this.lblLicB);
			this.gbProductKey.Controls.Add(this.tbProdKeyD);
			this.gbProductKey.Controls.Add(this.tbProdKeyC);
			this.gbProductKey.Controls.Add(this.tbProdKeyB);
			this.gbProductKey.Controls.Add(this.lblHypLic1);
			this.gbProductKey.Controls.Add(this.lblLicA);
			this.gbProductKey.Controls.Add(this.tbProdKeyA);
			this.gbProductKey.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbProductKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbProductKey.Location = new System.Drawing.Point(5, 5);
			this.gbProductKey.Name = "gbProductKey";
			this.gbProductKey.Size = new System.Drawing.Size(727, 86);
			this.gbProductKey.TabIndex = 2;
			this.gbProductKey.TabStop = false;
			this.gbProductKey.Text = "Product Key";
			this.toolTip.SetToolTip(this.gbProductKey, "The Product Key enables your application according to your purchased license. Pre" +
				"ss the \'?\' button for more details in obtaining your key offline.");
			// 
			// btnHelp
			// 
			this.btnHelp.Enabled = false;
			this.btnHelp.Location = new System.Drawing.Point(661, 33);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(60, 39);
			this.btnHelp.TabIndex = 8;
			this.btnHelp.Text = "Help";
			this.toolTip.SetToolTip(this.btnHelp, "How to retrieve your Product Key offline?");
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnRenew
			// 
			this.btnRenew.Enabled = false;
			this.btnRenew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRenew.Location = new System.Drawing.Point(581, 33);
			this.btnRenew.Name = "btnRenew";
			this.btnRenew.Size = new System.Drawing.Size(75, 39);
			this.btnRenew.TabIndex = 0;
			this.btnRenew.Text = "Renew";
			this.toolTip.SetToolTip(this.btnRenew, "Renew your Product Key");
			this.btnRenew.Visible = false;
			this.btnRenew.Click += new System.EventHandler(this.btnRenew_Click);
			// 
			// lblHypLic6
			// 
			this.lblHypLic6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic6.Location = new System.Drawing.Point(494, 40);
			this.lblHypLic6.Name = "lblHypLic6";
			this.lblHypLic6.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic6.TabIndex = 21;
			this.lblHypLic6.Text = "---";
			this.lblHypLic6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicG
			// 
			this.lblLicG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicG.Location = new System.Drawing.Point(534, 16);
			this.lblLicG.Name = "lblLicG";
			this.lblLicG.Size = new System.Drawing.Size(16, 23);
			this.lblLicG.TabIndex = 20;
			this.lblLicG.Text = "G";
			this.lblLicG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSubmit
			// 
			this.btnSubmit.Enabled = false;
			this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSubmit.Location = new System.Drawing.Point(581, 33);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 39);
			this.btnSubmit.TabIndex = 2;
			this.btnSubmit.Text = "Submit...";
			this.toolTip.SetToolTip(this.btnSubmit, "Submit your Product Key");
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// tbProdKeyG
			// 
			this.tbProdKeyG.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyG.Location = new System.Drawing.Point(516, 48);
			this.tbProdKeyG.MaxLength = 5;
			this.tbProdKeyG.Name = "tbProdKeyG";
			this.tbProdKeyG.Size = new System.Drawing.Size(56, 24);
			this.tbProdKeyG.TabIndex = 7;
			this.toolTip.SetToolTip(this.tbProdKeyG, "Product Key field G");
			this.tbProdKeyG.TextChanged += new System.EventHandler(this.tbProdKeyG_TextChanged);
			// 
			// lblHypLic5
			// 
			this.lblHypLic5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic5.Location = new System.Drawing.Point(410, 40);
			this.lblHypLic5.Name = "lblHypLic5";
			this.lblHypLic5.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic5.TabIndex = 18;
			this.lblHypLic5.Text = "---";
			this.lblHypLic5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicF
			// 
			this.lblLicF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicF.Location = new System.Drawing.Point(452, 16);
			this.lblLicF.Name = "lblLicF";
			this.lblLicF.Size = new System.Drawing.Size(16, 23);
			this.lblLicF.TabIndex = 17;
			this.lblLicF.Text = "F";
			this.lblLicF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbProdKeyF
			// 
			this.tbProdKeyF.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyF.Location = new System.Drawing.Point(432, 48);
			this.tbProdKeyF.MaxLength = 5;
			this.tbProdKeyF.Name = "tbProdKeyF";
			this.tbProdKeyF.Size = new System.Drawing.Size(56, 24);
			this.tbProdKeyF.TabIndex = 6;
			this.toolTip.SetToolTip(this.tbProdKeyF, "Product Key field F");
			this.tbProdKeyF.TextChanged += new System.EventHandler(this.tbProdKeyF_TextChanged);
			// 
			// lblHypLic4
			// 
			this.lblHypLic4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic4.Location = new System.Drawing.Point(324, 40);
			this.lblHypLic4.Name = "lblHypLic4";
			this.lblHypLic4.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic4.TabIndex = 15;
			this.lblHypLic4.Text = "---";
			this.lblHypLic4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicE
			// 
			this.lblLicE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicE.Location = new System.Drawing.Point(368, 16);
			this.lblLicE.Name = "lblLicE";
			this.lblLicE.Size = new System.Drawing.Size(16, 23);
			this.lblLicE.TabIndex = 14;
			this.lblLicE.Text = "E";
			this.lblLicE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbProdKeyE
			// 
			this.tbProdKeyE.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyE.Location = new System.Drawing.Point(348, 48);
			this.tbProdKeyE.MaxLength = 5;
			this.tbProdKeyE.Name = "tbProdKeyE";
			this.tbProdKeyE.Size = new System.Drawing.Size(56, 24);
			this.tbProdKeyE.TabIndex = 5;
			this.toolTip.SetToolTip(this.tbProdKeyE, "Product Key field E");
			this.tbProdKeyE.TextChanged += new System.EventHandler(this.tbProdKeyE_TextChanged);
			// 
			// lblHypLic3
			// 
			this.lblHypLic3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic3.Location = new System.Drawing.Point(240, 40);
			this.lblHypLic3.Name = "lblHypLic3";
			this.lblHypLic3.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic3.TabIndex = 12;
			this.lblHypLic3.Text = "---";
			this.lblHypLic3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHypLic2
			// 
			this.lblHypLic2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic2.Location = new System.Drawing.Point(156, 40);
			this.lblHypLic2.Name = "lblHypLic2";
			this.lblHypLic2.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic2.TabIndex = 11;
			this.lblHypLic2.Text = "---";
			this.lblHypLic2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicD
			// 
			this.lblLicD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicD.Location = new System.Drawing.Point(282, 16);
			this.lblLicD.Name = "lblLicD";
			this.lblLicD.Size = new System.Drawing.Size(16, 23);
			this.lblLicD.TabIndex = 9;
			this.lblLicD.Text = "D";
			this.lblLicD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicC
			// 
			this.lblLicC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicC.Location = new System.Drawing.Point(197, 16);
			this.lblLicC.Name = "lblLicC";
			this.lblLicC.Size = new System.Drawing.Size(16, 23);
			this.lblLicC.TabIndex = 8;
			this.lblLicC.Text = "C";
			this.lblLicC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicB
			// 
			this.lblLicB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicB.Location = new System.Drawing.Point(113, 16);
			this.lblLicB.Name = "lblLicB";
			this.lblLicB.Size = new System.Drawing.Size(16, 23);
			this.lblLicB.TabIndex = 7;
			this.lblLicB.Text = "B";
			this.lblLicB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbProdKeyD
			// 
			this.tbProdKeyD.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyD.Location = new System.Drawing.Point(261, 48);
			this.tbProdKeyD.MaxLength = 5;
			this.tbProdKeyD.Name = "tbProdKeyD";
			this.tbProdKeyD.Size = new System.Drawing.Size(56, 24);
			this.tbProdKeyD.TabIndex = 4;
			this.toolTip.SetToolTip(this.tbProdKeyD, "Product Key field D");
			this.tbProdKeyD.TextChanged += new System.EventHandler(this.tbProdKeyD_TextChanged);
			// 
			// tbProdKeyC
			// 
			this.tbProdKeyC.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyC.Location = new System.Drawing.Point(177, 48);
			this.tbProdKeyC.MaxLength = 5;
			this.tbProdKeyC.Name = "tbProdKeyC";
			this.tbProdKeyC.Size = new System.Drawing.Size(56, 24);
			this.tbProdKeyC.TabIndex = 3;
			this.toolTip.SetToolTip(this.tbProdKeyC, "Product Key field C");
			this.tbProdKeyC.TextChanged += new System.EventHandler(this.tbProdKeyC_TextChanged);
			// 
			// tbProdKeyB
			// 
			this.tbProdKeyB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyB.Location = new System.Drawing.Point(95, 48);
			this.tbProdKeyB.MaxLength = 5;
			this.tbProdKeyB.Name = "tbProdKeyB";
			this.tbProdKeyB.Size = new System.Drawing.Size(56, 24);
			this.tbProdKeyB.TabIndex = 2;
			this.toolTip.SetToolTip(this.tbProdKeyB, "Product Key field B");
			this.tbProdKeyB.TextChanged += new System.EventHandler(this.tbProdKeyB_TextChanged);
			// 
			// lblHypLic1
			// 
			this.lblHypLic1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic1.Location = new System.Drawing.Point(76, 40);
			this.lblHypLic1.Name = "lblHypLic1";
			this.lblHypLic1.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic1.TabIndex = 2;
			this.lblHypLic1.Text = "---";
			this.lblHypLic1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicA
			// 
			this.lblLicA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicA.Location = new System.Drawing.Point(32, 16);
			this.lblLicA.Name = "lblLicA";
			this.lblLicA.Size = new System.Drawing.Size(16, 23);
			this.lblLicA.TabIndex = 1;
			this.lblLicA.Text = "A";
			this.lblLicA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbProdKeyA
			// 
			this.tbProdKeyA.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbProdKeyA.Location = new System.Drawing.Point(16, 48);
			this.tbProdKeyA.MaxLength = 5;
			this.tbProdKeyA.Name = "tbProdKeyA";
			this.tbProdKeyA.Size = new System.Drawing.Size(57, 24);
			this.tbProdKeyA.TabIndex = 1;
			this.toolTip.SetToolTip(this.tbProdKeyA, "Product Key field A");
			this.tbProdKeyA.TextChanged += new System.EventHandler(this.tbProdKeyA_TextChanged);
			// 
			// ProductKeyControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbProductKey);
			this.Name = "ProductKeyControl";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(737, 96);
			this.gbProductKey.ResumeLayout(false);
			this.gbProductKey.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Builds a new LicenseSupport for each call and reads its status, so repeated calls
        /// reflect the current license. Button states are set after the fields are filled because
        /// filling field G with five characters enables Submit through its TextChanged handler.
        /// OnlineSubmission should be called after Update, since several cases here disable Submit
        /// again.
        /// </summary>
        public void Update(string sApplication,
                           string sProductVersion,
                           bool   licensePresent)
        {
            //----------------
            // Get the current BribeRia license status for the specified application.
            LicenseSupport licSupport = new LicenseSupport(sApplication, sProductVersion);
            // Read once here; only this value selects the layout below.
            m_licenseStatus = licSupport.LicenseStatus;

            // Maintain the application name for consisency checking with the server.
            m_sApplication    = sApplication;
            // Stored so a later submit or help request uses the same application and version as
            // this status check.
            m_sProductVersion = sProductVersion;

            //-------------
            // Update the control.
            switch ( m_licenseStatus )
            {
                // Fields are cleared and read-only, so Help is disabled; the Submit and Renew
                // buttons are left as they already were.
                case LicenseStatus.Invalid:
                {
                    // All fields cleared.
                    this.ClearLicenseFieldsForUserEntry(true);
                } break;

                // Fields are cleared and read-only; Submit is shown but disabled and Renew is
                // hidden.
                case LicenseStatus.Evaluation:
                {
                    // Display the present evaluation license. ReadOnly.
                    this.ClearLicenseFieldsForUserEntry(true);

                    // Evaluation license allows user to enter license key if purchased.
                    btnRenew.Enabled  = false;
                    // Renew and Submit share the location (581, 33), so exactly one of them is
                    // made visible.
                    btnRenew.Visible  = false;
                    btnSubmit.Enabled = false;
                    btnSubmit.Visible = true;
                } break;

                // Handled the same way as Evaluation.
                case LicenseStatus.Reader:
                {
                    // Display the present Reader license. ReadOnly.
                    this.ClearLicenseFieldsForUserEntry(true);

                    // Reader license allows user to enter license key if purchased.
                    btnRenew.Enabled  = false;
                    btnRenew.Visible  = false;
                    btnSubmit.Enabled = false;
                    btnSubmit.Visible = true;
                } break;

                // Shows the masked key with Renew visible but disabled, so renewal is not offered
                // in this state.
                case LicenseStatus.InTerm:
                {
                    // Display the present license. ReadOnly.
                    this.SetLicenseFieldsAsAssigned();
                    btnRenew.Enabled = false;
                    btnRenew.Visible = true;
                    btnSubmit.Enabled = false;
                    btnSubmit.Visible = false;
                } break;

                // Renew is enabled, letting the user open the renewal dialog.
                case LicenseStatus.TermExpiring:
                {
                    // Display the present license. ReadOnly.
                    this.SetLicenseFieldsAsAssigned();
                    btnRenew.Enabled = true;
                    btnRenew.Visible = true;
                    btnSubmit.Enabled = false;
                    btnSubmit.Visible = false;
                } break;

                // Handled the same way as TermExpiring.
                case LicenseStatus.Expired:
                {
                    // Display the expired license. ReadOnly.
                    this.SetLicenseFieldsAsAssigned();
                    btnRenew.Enabled = true;
                    btnRenew.Visible = true;
                    btnSubmit.Enabled = false;
                    btnSubmit.Visible = false;
                } break;

                // Any other status leaves the controls untouched, although the application,
                // version and status fields have already been updated.
                default:
                    break;
            }
        }

        /// <summary>
        /// One instance per control, reused by every submit.
        /// </summary>
        private Assignment.Assignment assignment = new Assignment.Assignment();

        /// <summary>
        /// Fills every field with five asterisks, matching MaxLength 5, and locks the fields. Each
        /// assignment fires that field's TextChanged handler: a length of 5 moves focus along the
        /// chain, and for field G it enables Submit, which callers then reset.
        /// </summary>
        private void SetLicenseFieldsAsAssigned()
        {
            // Assume that the license key has been previously assigned and hidden from the user.
            tbProdKeyA.Text = "*****";
            tbProdKeyB.Text = "*****";
            tbProdKeyC.Text = "*****";
            tbProdKeyD.Text = "*****";
            tbProdKeyE.Text = "*****";
            tbProdKeyF.Text = "*****";
            tbProdKeyG.Text = "*****";

            // Read-only, Inhibit user rewrite.
            tbProdKeyA.ReadOnly = true;
            tbProdKeyB.ReadOnly = true;
            tbProdKeyC.ReadOnly = true;
            tbProdKeyD.ReadOnly = true;
            tbProdKeyE.ReadOnly = true;
            tbProdKeyF.ReadOnly = true;
            tbProdKeyG.ReadOnly = true;
        }

        /// <summary>
        /// Clearing a field fires its TextChanged handler with length 0, which only restores the
        /// caret, so focus does not jump. With readOnly false, Help is enabled and Submit stays
        /// disabled until field G reaches five characters.
        /// </summary>
        public void ClearLicenseFieldsForUserEntry(bool readOnly)
        {
            // Clear all fields.
            tbProdKeyA.Text = String.Empty;
            tbProdKeyB.Text = String.Empty;
            tbProdKeyC.Text = String.Empty;
            tbProdKeyD.Text = String.Empty;
            tbProdKeyE.Text = String.Empty;
            tbProdKeyF.Text = String.Empty;
            tbProdKeyG.Text = String.Empty;

            // Inhibit user entry on read-only mode
            tbProdKeyA.ReadOnly = readOnly;
            tbProdKeyB.ReadOnly = readOnly;
            tbProdKeyC.ReadOnly = readOnly;
            tbProdKeyD.ReadOnly = readOnly;
            tbProdKeyE.ReadOnly = readOnly;
            tbProdKeyF.ReadOnly = readOnly;
            tbProdKeyG.ReadOnly = readOnly;

            // Wait until all fields are loaded.
            btnSubmit.Enabled = false;

            // Help button is active whenever the license is not registered.
            btnHelp.Enabled  = !readOnly;
        }

        /// <summary>
        /// Sets Submit and Help together. Calling this with true enables Submit even when the
        /// fields are empty. A later Update or ClearLicenseFieldsForUserEntry call overrides both
        /// buttons.
        /// </summary>
        public void OnlineSubmission(bool enable)
        {
            // Enable the submission button according to net connection state.
            btnSubmit.Enabled = enable;

            // The Help Button should reflect the state of connection
            btnHelp.Enabled = enable;

            m_onLineSubmission = enable;
        }

        /// <summary>
        /// Setting Text resets the caret, so its position is saved first and restored when input
        /// stays in this field. For example, typing "ab12c" becomes "AB12C"; at five characters,
        /// focus moves to field B instead.
        /// </summary>
        private void tbProdKeyA_TextChanged(object sender, EventArgs e)
        {
            int iPosition = tbProdKeyA.SelectionStart;
            tbProdKeyA.Text = tbProdKeyA.Text.ToUpper();

            // Backspace, or select text have a unique effect.
            if ( tbProdKeyA.Text.Length == 5 )
            {
                tbProdKeyB.Focus();
            }
            else
            {
                tbProdKeyA.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// Same as field A; a full field passes focus to C.
        /// </summary>
        private void tbProdKeyB_TextChanged(object sender, EventArgs e)
        {
            int iPosition = tbProdKeyB.SelectionStart;
            tbProdKeyB.Text = tbProdKeyB.Text.ToUpper();

            if ( tbProdKeyB.Text.Length == 5 )
            {
                tbProdKeyC.Focus();
            }
            else
            {
                tbProdKeyB.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// Same as field A; a full field passes focus to D.
        /// </summary>
        private void tbProdKeyC_TextChanged(object sender, EventArgs e)
        {
            int iPosition = tbProdKeyC.SelectionStart;
            tbProdKeyC.Text = tbProdKeyC.Text.ToUpper();

            if ( tbProdKeyC.Text.Length == 5 )
            {
                tbProdKeyD.Focus();                
            }
            else
            {
                tbProdKeyC.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// Same as field A; a full field passes focus to E.
        /// </summary>
        private void tbProdKeyD_TextChanged(object sender, EventArgs e)
        {
            int iPosition = tbProdKeyD.SelectionStart;
            tbProdKeyD.Text = tbProdKeyD.Text.ToUpper();

            if ( tbProdKeyD.Text.Length == 5 )
            {
                tbProdKeyE.Focus();
            }
            else
            {
                tbProdKeyD.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// Same as field A; a full field passes focus to F.
        /// </summary>
        private void tbProdKeyE_TextChanged(object sender, EventArgs e)
        {
            int iPosition = tbProdKeyE.SelectionStart;
            tbProdKeyE.Text = tbProdKeyE.Text.ToUpper();

            if ( tbProdKeyE.Text.Length == 5 )
            {
                tbProdKeyF.Focus();
            }
            else
            {
                tbProdKeyE.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// Same as field A; a full field passes focus to G.
        /// </summary>
        private void tbProdKeyF_TextChanged(object sender, EventArgs e)
        {
            int iPosition = tbProdKeyF.SelectionStart;
            tbProdKeyF.Text = tbProdKeyF.Text.ToUpper();

            if ( tbProdKeyF.Text.Length == 5 )
            {
                tbProdKeyG.Focus();
            }
            else
            {
                tbProdKeyF.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// As the last field, G enables Submit instead of moving focus when it reaches five
        /// characters. Shortening it afterwards does not disable Submit again.
        /// </summary>
        private void tbProdKeyG_TextChanged(object sender, EventArgs e)
        {
            // Activate the SUBMIT button.
            int iPosition = tbProdKeyG.SelectionStart;
            tbProdKeyG.Text = tbProdKeyG.Text.ToUpper();

            if ( tbProdKeyG.Text.Length == 5 )
            {
                btnSubmit.Enabled = true;
            }
            else
            {
                tbProdKeyG.SelectionStart = iPosition;
            }
        }

        private void btnSubmit_Click(object sender, System.EventArgs e)
        {
            // Disabled first so a second click cannot start another submission; it is re-enabled
            // only by refilling field G or by OnlineSubmission(true).
            btnSubmit.Enabled = false;

            string license = String.Empty;

            // The mode comes from the last OnlineSubmission call.
            if (m_onLineSubmission == true)
            {
                // The submission will be done within the application.
                if (OnlineSubmit != null)
                {
                    // Whatever string the subscriber returns is used as the key.
                    license = OnlineSubmit();
                }
            }
            else
            {
                // The offline key always contains six hyphens, so it is never empty, even when
                // every field is blank.
                license = this.OfflineSubmission();
            }

            // Update the assignment if a valid key was detected
            if (license != String.Empty)
            {
                // Only a true return counts as registration; any other result leads to the failure
                // branch.
                if (assignment.B2(license, m_sApplication, m_sProductVersion) == true)
                {
                    // The product has been registered.
                    if (ProductRegistered != null)
                    {
                        // Subscribers run before the modal message box appears.
                        ProductRegistered();
                    }

                    // The product has been registered for a purchased license.
                    MessageBox.Show("Thank you for registering your " +
                        "BribeRia Sense product.\n " +
                        "Please restart any open Sense applications to enable " +
                        "your application features.",
                        "BribeRia Licensing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    // The user should enter a valid key before any further designs are executed.
                    this.ClearLicenseFieldsForUserEntry(false);
                    // At this point the fields are cleared and writable, Help is enabled, and
                    // Submit stays disabled until the key is re-entered.
                    MessageBox.Show("An incorrect Product Key was entered.\n " +
                        "Please recheck your entry and try again.",
                        "BribeRia Licensing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Joins the fields in order A to G with hyphens; with all fields full the result is 7×5+6
        /// = 41 characters, e.g. "ABCDE-FGHIJ-…". No checking happens here, so masked asterisks or
        /// short fields are passed on as they are.
        /// </summary>
        private string OfflineSubmission()
        {
            // Assemble the product key for offline validation.
            string license = tbProdKeyA.Text + "-" +
                             tbProdKeyB.Text + "-" +
                             tbProdKeyC.Text + "-" +
                             tbProdKeyD.Text + "-" +
                             tbProdKeyE.Text + "-" +
                             tbProdKeyF.Text + "-" +
                             tbProdKeyG.Text;

            return license;
        }

        /// <summary>
        /// Opens the renewal dialog modally; only an OK result changes the control.
        /// </summary>
        private void btnRenew_Click(object sender, EventArgs e)
        {
            ProductLicenseRenewal renewLicense = new ProductLicenseRenewal();
            DialogResult result = renewLicense.ShowDialog();

            // Switches the control to the entry layout so the user can type a new key.
            if ( result == DialogResult.OK)
            {
                // Enter the license key. A read-and-write dialog
                // for user-input.
                ClearLicenseFieldsForUserEntry(false);

                // Submit button only becomes active after the user
                // enters a license key.
                btnRenew.Enabled  = false;
                // Hides Renew and shows Submit in the same spot, disabled until field G is filled.
                btnRenew.Visible  = false;
                btnSubmit.Enabled = false;
                btnSubmit.Visible = true;
            }
        }

        /// <summary>
        /// Chooses the help dialog from the current submission mode.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (m_onLineSubmission == true)
            {
                // The online help dialog takes no arguments.
                OnlineProductKeyRetrieval keyHelp = new OnlineProductKeyRetrieval();
                keyHelp.ShowDialog();
            }
            else
            {
                // Receives the application and version stored by Update, which are empty if Update
                // has not been called.
                OfflineProductKeyRetrieval keyHelp = new OfflineProductKeyRetrieval(m_sApplication, m_sProductVersion);
                keyHelp.ShowDialog();
            }
        }

    }
}
