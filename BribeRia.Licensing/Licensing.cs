/*
 * Shows a licensing dialog for one application and product version: it asks an Assignment object
 * for the licence type, the perpetual flag and an expiry day count, turns them into one of six
 * status values, and sets the agreement radios, key fields, buttons and expiry colour from that
 * status. The constructor builds the controls and then calls UpdateControls, which runs the
 * status, agreement and control steps in a fixed order; all three share m_licenseStatus, m_regCode
 * and m_expiryDate. Accepting the agreement shows the four-part registration code and makes the
 * seven key fields editable. Their TextChanged handlers uppercase the text and move focus along
 * the fields. Submitting joins the key parts with hyphens and hands them to Assignment, and the
 * whole dialog is refreshed when the new licence is perpetual. Main, also defined here, starts one
 * of four other forms chosen by its third argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using BribeRia.Licensing.Assignment;
using Microsoft.Win32;


namespace BribeRia.Licensing
{
	/// <summary>
	/// This dialog shows licence status, the agreement, the four-part registration code and a
	/// seven-part key entry, and refreshes them all from Assignment.
	/// </summary>
	public class Licensing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbRegistrationCode;
		private System.Windows.Forms.TextBox tbRegCodeA;
		private System.Windows.Forms.Label lblRegCodeA;
		private System.Windows.Forms.Label lblHyp1;
		private System.Windows.Forms.Label lblRegCodeB;
		private System.Windows.Forms.Label lblRegCodeC;
		private System.Windows.Forms.Label lblRegCodeD;
		private System.Windows.Forms.TextBox tbRegCodeB;
		private System.Windows.Forms.TextBox tbRegCodeC;
		private System.Windows.Forms.TextBox tbRegCodeD;
		private System.Windows.Forms.Label lblHyp2;
		private System.Windows.Forms.Label lblHyp3;
		private System.Windows.Forms.GroupBox gbLicenseKey;
		private System.Windows.Forms.Label lblHypLic3;
		private System.Windows.Forms.Label lblHypLic2;
		private System.Windows.Forms.Label lblLicD;
		private System.Windows.Forms.Label lblLicC;
		private System.Windows.Forms.Label lblLicB;
		private System.Windows.Forms.TextBox tbLicD;
		private System.Windows.Forms.TextBox tbLicC;
		private System.Windows.Forms.TextBox tbLicB;
		private System.Windows.Forms.Label lblHypLic1;
		private System.Windows.Forms.Label lblLicA;
		private System.Windows.Forms.TextBox tbLicA;
		private System.Windows.Forms.Label lblHypLic4;
		private System.Windows.Forms.Label lblLicE;
		private System.Windows.Forms.TextBox tbLicE;
		private System.Windows.Forms.Label lblHypLic5;
		private System.Windows.Forms.Label lblLicF;
		private System.Windows.Forms.TextBox tbLicF;
		private System.Windows.Forms.Label lblHypLic6;
		private System.Windows.Forms.Label lblLicG;
		private System.Windows.Forms.TextBox tbLicG;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.GroupBox gbLicenseStatus;
		private System.Windows.Forms.Label lblLicenseType;
		private System.Windows.Forms.Label lblLicenseExpiry;
		private System.Windows.Forms.TextBox tbLicenseType;
		private System.Windows.Forms.TextBox tbExpiryDate;
		private System.Windows.Forms.Button btnCopyRegCode;
		private System.Windows.Forms.Button btnPaste;
		private System.Windows.Forms.GroupBox gbLicenseAgreement;
		private System.Windows.Forms.Label lblLicenseAgreement;
		private System.Windows.Forms.RichTextBox rtbLicenseAgreement;
		private System.Windows.Forms.RadioButton rbIDoNotAgree;
		private System.Windows.Forms.RadioButton rbIAgree;
		private System.Windows.Forms.Button btnRenew;
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// UpdateLicenseStatus sets this, and PopulateLicenseAgreementControls, PopulateControls
		/// and SetExpiryDate each switch on it, so it must be set before they run.
		/// </summary>
		private LicenseStatus m_licenseStatus;
		private Mode m_mode;

		[STAThread]
		static void Main(string[] args) 
		{
            // Exactly three arguments are needed, and the third one picks which form runs. An
            // unknown mode, a different argument count or any exception ends the program without
            // showing a window.
            try
            {
                if (args.Length == 3)
                {
                    // args[0] and args[1] are passed unchanged to whichever constructor is chosen,
                    // and the match on args[2] is case-sensitive.
                    switch (args[2])
                    {
                        case "Offline":
                            // Application.Run blocks until that form closes, so Main returns only
                            // after the chosen window is gone.
                            Application.Run(new LicenseOffline(args[0],
                                                               args[1]));
                            break;
                        case "Online":
                            Application.Run(new LicenseOnline(args[0],
                                                              args[1]));
                            break;
                        case "View":
                            Application.Run(new LicenseView(args[0],
                                                            args[1]));
                            break;
                        case "EvaluationMode":
                            Application.Run(new EvaluationMode(args[0],
                                                               args[1]));
                            break;
                        default:
                            //Do nothing;
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                string error = ex.Message;
            }
		}

        /// <summary>
        /// One instance serves every licence query and the key submission, each keyed by
        /// m_szApplication and m_szProductVersion.
        /// </summary>
        private Assignment.Assignment assignment = new Assignment.Assignment();
		
		/// <summary>
		/// PopulateControls fills this. SetRegCodeControls splits it for display, and the Copy
		/// button puts it on the clipboard whole.
		/// </summary>
		private string m_regCode = string.Empty;
		/// <summary>
		/// Holds the whole clipboard text from the last Paste that found text, whether or not it
		/// split into seven parts.
		/// </summary>
		private string m_licenseKey = string.Empty;
		private string m_szLicenseType = string.Empty;
        private string m_szApplication = string.Empty;
		private string m_szProductVersion = string.Empty;
		/// <summary>
		/// This is replaced only when Assignment reports a day count. Otherwise it keeps the time
		/// the form was created, and that is the date the Expired and Reader texts show.
		/// </summary>
		private DateTime m_expiryDate = DateTime.Now;

		public Licensing(string szApplication, string szProductVersion, string mode)
		{
			m_szApplication		= szApplication;
			m_szProductVersion	= szProductVersion;

			// Any mode other than "Offline" or "Online", including "View", becomes ViewLicense.
			switch( mode )
			{
				case "Offline" : m_mode = Mode.OfflineRegistration;	break;
				case "Online" : m_mode = Mode.OnlineRegistration;	break;
				default: m_mode = Mode.ViewLicense;	break;
			}

			// The controls must exist before UpdateControls fills them.
			InitializeComponent();
			// Centring follows InitializeComponent, so it uses the final 811 by 454 client size.
			CenterToScreen();
			UpdateControls();
		}

		/// <summary>
		/// The status must be computed first, because both later steps switch on m_licenseStatus.
		/// The agreement step must come before PopulateControls, because SetRegCodeControls reads
		/// rbIAgree.Checked.
		/// </summary>
		private void UpdateControls()
		{
			UpdateLicenseStatus(m_szApplication, m_szProductVersion);
			PopulateLicenseAgreementControls();
			PopulateControls();
		}

		private void PopulateLicenseAgreementControls()
		{

			// The subkey path includes the application and version. For example, application "X"
			// with version "2.0" opens ...\App Paths\BribeRia.X.exe\2.0.
			RegistryKey HKLM = Registry.LocalMachine;
			// If the key is missing, the agreement box stays empty. The "Path" value is joined to
			// the file name directly, so it needs a trailing separator.
			RegistryKey regKey = HKLM.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\BribeRia." + m_szApplication + ".exe\\" + m_szProductVersion);
			if(regKey != null)
			{
				// If the key exists but has no Path value, the cast gives null, and the
				// concatenation leaves just the bare file name as a relative path.
				string basePath = (string) regKey.GetValue("Path");
				rtbLicenseAgreement.LoadFile(basePath + "BribeRia Licencing Notice.rtf");
			}

			//All Licences Denote that agreement not applicable
			rbIAgree.Checked			= false;
			// When this runs again after a successful submit, the line above unchecks rbIAgree.
			// Its CheckedChanged handler then masks the registration code and disables Copy and
			// Paste.
			rbIAgree.Enabled			= false;

			rbIDoNotAgree.Enabled		= false;
			rbIDoNotAgree.Checked		= true;

			switch(m_licenseStatus)
			{
				// Invalid keeps both radios disabled, so the registration code stays masked and
				// nothing here enables Copy or Paste.
				case LicenseStatus.Invalid:
					ClearLicenseFieldsForUserEntry(true);
					break;
				// Evaluation and Reader let the user choose. Ticking I Accept runs
				// rbIAgree_CheckedChanged, which shows the code and makes the key fields editable.
				case LicenseStatus.Evaluation:
					rbIAgree.Enabled			= true;
					rbIDoNotAgree.Enabled		= true;
					ClearLicenseFieldsForUserEntry(true);
					break;
				case LicenseStatus.Reader:
					rbIAgree.Enabled			= true;
					rbIDoNotAgree.Enabled		= true;
					ClearLicenseFieldsForUserEntry(true);
					break;
				// InTerm, TermExpiring and Expired all reach this branch.
				default:
					// Checking here raises rbIAgree_CheckedChanged, which clears the key fields
					// for editing. SetLicenseFieldsAsAssigned must follow it to mask them again.
					rbIAgree.Checked			= true;
					// Copy and Paste stay enabled from that handler, even though the radios are
					// now locked.
					rbIAgree.Enabled			= false;
					rbIDoNotAgree.Enabled		= false;
					SetLicenseFieldsAsAssigned();
					lblLicenseAgreement.Text	= "The terms of the license agreement below has been previously agreed and a License Key has been granted.";
					break;
			}

		}

		private void UpdateLicenseStatus(string sApplication, string sProductVersion)
		{
			bool isPerpetual = false;

			// GetAssignmentType returns the type string and also sets isPerpetual through the ref
			// argument. The same string is what tbLicenseType later shows.
			m_szLicenseType = assignment.GetAssignmentType(sApplication, sProductVersion, ref isPerpetual);

			// This returns early, so m_expiryDate keeps its construction-time value. SetExpiryDate
			// shows no text for Invalid.
			if(m_szLicenseType == "Invalid")
			{
				m_licenseStatus = LicenseStatus.Invalid;

				rbIDoNotAgree.Enabled	= false;
				rbIAgree.Enabled		= false;

                // These masked fields do not last, because the Invalid branch of
                // PopulateLicenseAgreementControls runs next and clears them to empty, read-only
                // fields.
                SetLicenseFieldsAsAssigned();
				return;
			}

			// This reads the fields rather than the parameters. Within this class both always hold
			// the same values, because the only caller passes the fields.
			int daysToExp = assignment.GetDaysToExpity(m_szApplication, m_szProductVersion);
			// A value of -1 means there is no expiry day count. Status then comes only from the
			// type string: "Evaluation" becomes Reader, and anything else becomes Expired.
			if(daysToExp != -1)
			{
				// The expiry is stored as a day count from 1 January 2000. For example, 366 gives
				// 1 January 2001, because 2000 has 366 days.
				m_expiryDate = new DateTime(2000,1,1);
				m_expiryDate = m_expiryDate.AddDays(daysToExp);

				// TimeSpan.Days truncates, and a date already in the past gives a negative value.
				// So a past expiry that still has a day count lands here and never reaches
				// Expired.
				if(m_expiryDate.Subtract(DateTime.Now).Days <= 30)
				{
					// For example, an expiry 20 days ahead gives TermExpiring for a perpetual
					// licence and Evaluation otherwise. An expiry 45 days ahead gives InTerm
					// whatever isPerpetual is.
					if(isPerpetual)
					{
						m_licenseStatus = LicenseStatus.TermExpiring;
					}
					else
					{
						m_licenseStatus = LicenseStatus.Evaluation;
					}
				}
				else
				{
					m_licenseStatus = LicenseStatus.InTerm;
				}
			}
			else if(m_szLicenseType == "Evaluation")
			{
				m_licenseStatus = LicenseStatus.Reader;
			}
			else
			{
				m_licenseStatus = LicenseStatus.Expired;
			}
		}

		private void PopulateControls()
		{
			// Renew and Submit sit at the same position in the key group, and each branch that
			// sets their visibility shows exactly one of them. No branch enables Submit; only
			// tbLicG_TextChanged turns it on.
			switch(m_licenseStatus)
			{
				case LicenseStatus.Reader:
					// Reader arises only for the type "Evaluation" with no day count, so this
					// reads "Evaluation (as Reader only)".
					tbLicenseType.Text			= m_szLicenseType + " (as Reader only)";
					btnRenew.Enabled			= false;
					btnRenew.Visible			= false;
					btnSubmit.Enabled			= false;
					btnSubmit.Visible			= true;
					break;
				case LicenseStatus.Evaluation:
					tbLicenseType.Text			= m_szLicenseType;
					btnRenew.Enabled			= false;
					btnRenew.Visible			= false;
					btnSubmit.Enabled			= false;
					btnSubmit.Visible			= true;
					break;
				case LicenseStatus.InTerm:
					tbLicenseType.Text			= m_szLicenseType;
					btnRenew.Enabled			= false;
					btnRenew.Visible			= true;
					btnSubmit.Enabled			= false;
					btnSubmit.Visible			= false;
					break;
				// Invalid leaves Renew and Submit in whatever state they already had.
				case LicenseStatus.Invalid:
					tbLicenseType.Text			= m_szLicenseType;
					btnSubmit.Text				= "Submit...";
					break;
				case LicenseStatus.TermExpiring:
					tbLicenseType.Text			= m_szLicenseType;
					btnRenew.Enabled			= true;
					btnRenew.Visible			= true;
					btnSubmit.Enabled			= false;
					btnSubmit.Visible			= false;
					break;
				case LicenseStatus.Expired:
					tbLicenseType.Text			= m_szLicenseType;
					btnRenew.Enabled			= true;
					btnRenew.Visible			= true;
					btnSubmit.Enabled			= false;
					btnSubmit.Visible			= false;
					break;
				
			}
			SetExpiryDate();

			// rbIAgree_CheckedChanged may already have called SetRegCodeControls while m_regCode
			// was still empty, which left the code masked. The call below redraws it with the
			// fetched code.
			m_regCode = assignment.GetRegistrationCode(m_szApplication, m_szProductVersion);
			SetRegCodeControls();
			
		}

		/// <summary>
		/// The code is shown only after agreement, and only if it splits into exactly four
		/// hyphen-separated parts. Otherwise the fields keep the mask.
		/// </summary>
		private void SetRegCodeControls()
		{
			tbRegCodeA.Text				= "*****";
			tbRegCodeB.Text				= "*****";
			tbRegCodeC.Text				= "*****";
			tbRegCodeD.Text				= "*****";

			if(rbIAgree.Checked)
			{
				// For example, "AB12C-DE34F-GH56I-JK78L" gives four parts shown in fields A to D.
				// An empty code splits into one empty part, so the mask stays.
				string[] split				= m_regCode.Split(new char[]{'-'});
				if(split.Length == 4)
				{
					tbRegCodeA.Text				= split[0];
					tbRegCodeB.Text				= split[1];
					tbRegCodeC.Text				= split[2];
					tbRegCodeD.Text				= split[3];
				}

			}

		}

		/// <summary>
		/// The background colour follows the status: black for Invalid, green for InTerm, orange
		/// when expiring, and red for Expired or Reader.
		/// </summary>
		private void SetExpiryDate()
		{
			// The text is cleared first, so Invalid, which sets only the colour, shows a blank
			// box.
			tbExpiryDate.Text		= string.Empty;
			switch(m_licenseStatus)
			{
				case LicenseStatus.Invalid:
					tbExpiryDate.BackColor = Color.Black;
					break;
				case LicenseStatus.InTerm:
					tbExpiryDate.Text		= m_expiryDate.ToShortDateString();
					tbExpiryDate.BackColor = Color.Green;
					break;
				case LicenseStatus.Evaluation:
					tbExpiryDate.Text		= "Expiring on " + m_expiryDate.ToShortDateString();
					tbExpiryDate.BackColor = Color.Orange;
					break;
				case LicenseStatus.TermExpiring:
					tbExpiryDate.Text		= "Expiring on " + m_expiryDate.ToShortDateString();
					tbExpiryDate.BackColor = Color.Orange;
					break;
				case LicenseStatus.Expired:
					tbExpiryDate.Text		= "Expired on " + m_expiryDate.ToShortDateString();
					tbExpiryDate.BackColor = Color.Red;
					break;
				case LicenseStatus.Reader:
					tbExpiryDate.Text		= "Expired on " + m_expiryDate.ToShortDateString();
					tbExpiryDate.BackColor = Color.Red;
					break;
			}
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the container, which owns the tooltip created with
			// it.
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Licensing));
			this.gbRegistrationCode = new System.Windows.Forms.GroupBox();
			this.lblHyp3 = new System.Windows.Forms.Label();
			this.lblHyp2 = new System.Windows.Forms.Label();
			this.lblRegCodeD = new System.Windows.Forms.Label();
			this.lblRegCodeC = new System.Windows.Forms.Label();
			this.lblRegCodeB = new System.Windows.Forms.Label();
			this.tbRegCodeD = new System.Windows.Forms.TextBox();
			this.tbRegCodeC = new System.Windows.Forms.TextBox();
			this.tbRegCodeB = new System.Windows.Forms.TextBox();
			this.lblHyp1 = new System.Windows.Forms.Label();
			this.lblRegCodeA = new System.Windows.Forms.Label();
			this.tbRegCodeA = new System.Windows.Forms.TextBox();
			this.gbLicenseKey = new System.Windows.Forms.GroupBox();
			this.btnRenew = new System.Windows.Forms.Button();
			this.lblHypLic6 = new System.Windows.Forms.Label();
			this.lblLicG = new System.Windows.Forms.Label();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.tbLicG = new System.Windows.Forms.TextBox();
			this.lblHypLic5 = new System.Windows.Forms.Label();
			this.lblLicF = new System.Windows.Forms.Label();
			this.tbLicF = new System.Windows.Forms.TextBox();
			this.lblHypLic4 = new System.Windows.Forms.Label();
			this.lblLicE = new System.Windows.Forms.Label();
			this.tbLicE = new System.Windows.Forms.TextBox();
			this.lblHypLic3 = new System.Windows.Forms.Label();
			this.lblHypLic2 = new System.Windows.Forms.Label();
			this.lblLicD = new System.Windows.Forms.Label();
			this.lblLicC = new System.Windows.Forms.Label();
			this.lblLicB = new System.Windows.Forms.Label();
			this.tbLicD = new System.Windows.Forms.TextBox();
			this.tbLicC = new System.Windows.Forms.TextBox();
			this.tbLicB = new System.Windows.Forms.TextBox();
			this.lblHypLic1 = new System.Windows.Forms.Label();
			this.lblLicA = new System.Windows.Forms.Label();
			this.tbLicA = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.gbLicenseStatus = new System.Windows.Forms.GroupBox();
			this.tbExpiryDate = new System.Windows.Forms.TextBox();
			this.lblLicenseExpiry = new System.Windows.Forms.Label();
			this.lblLicenseType = new System.Windows.Forms.Label();
			this.tbLicenseType = new System.Windows.Forms.TextBox();
			this.btnCopyRegCode = new System.Windows.Forms.Button();
			this.btnPaste = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gbLicenseAgreement = new System.Windows.Forms.GroupBox();
			this.rbIAgree = new System.Windows.Forms.RadioButton();
			this.rbIDoNotAgree = new System.Windows.Forms.RadioButton();
			this.rtbLicenseAgreement = new System.Windows.Forms.RichTextBox();
			this.lblLicenseAgreement = new System.Windows.Forms.Label();
			this.gbRegistrationCode.SuspendLayout();
			this.gbLicenseKey.SuspendLayout();
			this.gbLicenseStatus.SuspendLayout();
			this.gbLicenseAgreement.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbRegistrationCode
			// 
			this.gbRegistrationCode.Controls.Add(this.lblHyp3);
			this.gbRegistrationCode.Controls.Add(this.lblHyp2);
			this.gbRegistrationCode.Controls.Add(this.lblRegCodeD);
			this.gbRegistrationCode.Controls.Add(this.lblRegCodeC);
			this.gbRegistrationCode.Controls.Add(this.lblRegCodeB);
			this.gbRegistrationCode.Controls.Add(this.tbRegCodeD);
			this.gbRegistrationCode.Controls.Add(this.tbRegCodeC);
			this.gbRegistrationCode.Controls.Add(this.tbRegCodeB);
			this.gbRegistrationCode.Controls.Add(this.lblHyp1);
			this.gbRegistrationCode.Controls.Add(this.lblRegCodeA);
			this.gbRegistrationCode.Controls.Add(this.tbRegCodeA);
			this.gbRegistrationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbRegistrationCode.Location = new System.Drawing.Point(272, 266);
			this.gbRegistrationCode.Name = "gbRegistrationCode";
			this.gbRegistrationCode.Size = new System.Drawing.Size(451, 80);
			this.gbRegistrationCode.TabIndex = 0;
			this.gbRegistrationCode.TabStop = false;
			this.gbRegistrationCode.Text = "Registration Code";
			this.toolTip.SetToolTip(this.gbRegistrationCode, "The registration code comprising 4 fields of 5 characters");
			// 
			// lblHyp3
			// 
			this.lblHyp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHyp3.Location = new System.Drawing.Point(256, 40);
			this.lblHyp3.Name = "lblHyp3";
			this.lblHyp3.Size = new System.Drawing.Size(16, 32);
			this.lblHyp3.TabIndex = 12;
			this.lblHyp3.Text = "---";
			this.lblHyp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHyp2
			// 
			this.lblHyp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHyp2.Location = new System.Drawing.Point(168, 40);
			this.lblHyp2.Name = "lblHyp2";
			this.lblHyp2.Size = new System.Drawing.Size(16, 32);
			this.lblHyp2.TabIndex = 11;
			this.lblHyp2.Text = "---";
			this.lblHyp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRegCodeD
			// 
			this.lblRegCodeD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRegCodeD.Location = new System.Drawing.Point(296, 16);
			this.lblRegCodeD.Name = "lblRegCodeD";
			this.lblRegCodeD.Size = new System.Drawing.Size(16, 23);
			this.lblRegCodeD.TabIndex = 9;
			this.lblRegCodeD.Text = "D";
			this.lblRegCodeD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRegCodeC
			// 
			this.lblRegCodeC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRegCodeC.Location = new System.Drawing.Point(208, 16);
			this.lblRegCodeC.Name = "lblRegCodeC";
			this.lblRegCodeC.Size = new System.Drawing.Size(16, 23);
			this.lblRegCodeC.TabIndex = 8;
			this.lblRegCodeC.Text = "C";
			this.lblRegCodeC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRegCodeB
			// 
			this.lblRegCodeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRegCodeB.Location = new System.Drawing.Point(120, 16);
			this.lblRegCodeB.Name = "lblRegCodeB";
			this.lblRegCodeB.Size = new System.Drawing.Size(16, 23);
			this.lblRegCodeB.TabIndex = 7;
			this.lblRegCodeB.Text = "B";
			this.lblRegCodeB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbRegCodeD
			// 
			this.tbRegCodeD.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegCodeD.Location = new System.Drawing.Point(280, 48);
			this.tbRegCodeD.Name = "tbRegCodeD";
			this.tbRegCodeD.ReadOnly = true;
			this.tbRegCodeD.Size = new System.Drawing.Size(56, 24);
			this.tbRegCodeD.TabIndex = 5;
			this.toolTip.SetToolTip(this.tbRegCodeD, "Registration Code field D");
			// 
			// tbRegCodeC
			// 
			this.tbRegCodeC.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegCodeC.Location = new System.Drawing.Point(192, 48);
			this.tbRegCodeC.Name = "tbRegCodeC";
			this.tbRegCodeC.ReadOnly = true;
			this.tbRegCodeC.Size = new System.Drawing.Size(56, 24);
			this.tbRegCodeC.TabIndex = 4;
			this.toolTip.SetToolTip(this.tbRegCodeC, "Registration Code field C");
			// 
			// tbRegCodeB
			// 
			this.tbRegCodeB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegCodeB.Location = new System.Drawing.Point(104, 48);
			this.tbRegCodeB.Name = "tbRegCodeB";
			this.tbRegCodeB.ReadOnly = true;
			this.tbRegCodeB.Size = new System.Drawing.Size(56, 24);
			this.tbRegCodeB.TabIndex = 3;
			this.toolTip.SetToolTip(this.tbRegCodeB, "Registration Code field B");
			// 
			// lblHyp1
			// 
			this.lblHyp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHyp1.Location = new System.Drawing.Point(80, 40);
			this.lblHyp1.Name = "lblHyp1";
			this.lblHyp1.Size = new System.Drawing.Size(16, 32);
			this.lblHyp1.TabIndex = 2;
			this.lblHyp1.Text = "---";
			this.lblHyp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRegCodeA
			// 
			this.lblRegCodeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRegCodeA.Location = new System.Drawing.Point(40, 16);
			this.lblRegCodeA.Name = "lblRegCodeA";
			this.lblRegCodeA.Size = new System.Drawing.Size(16, 23);
			this.lblRegCodeA.TabIndex = 1;
			this.lblRegCodeA.Text = "A";
			this.lblRegCodeA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbRegCodeA
			// 
			this.tbRegCodeA.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegCodeA.Location = new System.Drawing.Point(16, 48);
			this.tbRegCodeA.Name = "tbRegCodeA";
			this.tbRegCodeA.ReadOnly = true;
			this.tbRegCodeA.Size = new System.Drawing.Size(56, 24);
			this.tbRegCodeA.TabIndex = 0;
			this.toolTip.SetToolTip(this.tbRegCodeA, "Registration Code field A");
			// 
			// gbLicenseKey
			// 
			this.gbLicenseKey.Controls.Add(this.btnRenew);
			this.gbLicenseKey.Controls.Add(this.lblHypLic6);
			this.gbLicenseKey.Controls.Add(this.lblLicG);
			this.gbLicenseKey.Controls.Add(this.btnSubmit);
			this.gbLicenseKey.Controls.Add(this.tbLicG);
			this.gbLicenseKey.Controls.Add(this.lblHypLic5);
			this.gbLicenseKey.Controls.Add(this.lblLicF);
			this.gbLicenseKey.Controls.Add(this.tbLicF);
			this.gbLicenseKey.Controls.Add(this.lblHypLic4);
			this.gbLicenseKey.Controls.Add(this.lblLicE);
			this.gbLicenseKey.Controls.Add(this.tbLicE);
			this.gbLicenseKey.Controls.Add(this.lblHypLic3);
			this.gbLicenseKey.Controls.Add(this.lblHypLic2);
			this.gbLicenseKey.Controls.Add(this.lblLicD);
			this.gbLicenseKey.Controls.Add(this.lblLicC);
			this.gbLicenseKey.Controls.Add(this.lblLicB);
			this.gbLicenseKey.Controls.Add(this.tbLicD);
			this.gbLicenseKey.Controls.Add(this.tbLicC);
			this.gbLicenseKey.Controls.Add(this.tbLicB);
			this.gbLicenseKey.Controls.Add(this.lblHypLic1);
			this.gbLicenseKey.Controls.Add(this.lblLicA);
			this.gbLicenseKey.Controls.Add(this.tbLicA);
			this.gbLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbLicenseKey.Location = new System.Drawing.Point(16, 352);
			this.gbLicenseKey.Name = "gbLicenseKey";
			this.gbLicenseKey.Size = new System.Drawing.Size(707, 85);
			this.gbLicenseKey.TabIndex = 1;
			this.gbLicenseKey.TabStop = false;
			this.gbLicenseKey.Text = "Licence Key";
			this.toolTip.SetToolTip(this.gbLicenseKey, "The license key comprising 7 fields of 5 characters");
			// 
			// btnRenew
			// 
			this.btnRenew.Enabled = false;
			this.btnRenew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRenew.Location = new System.Drawing.Point(617, 33);
			this.btnRenew.Name = "btnRenew";
			this.btnRenew.Size = new System.Drawing.Size(75, 39);
			this.btnRenew.TabIndex = 22;
			this.btnRenew.Text = "Renew";
			this.toolTip.SetToolTip(this.btnRenew, "Renew your license");
			this.btnRenew.Visible = false;
			this.btnRenew.Click += new System.EventHandler(this.btnRenew_Click);
			// 
			// lblHypLic6
			// 
			this.lblHypLic6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic6.Location = new System.Drawing.Point(520, 40);
			this.lblHypLic6.Name = "lblHypLic6";
			this.lblHypLic6.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic6.TabIndex = 21;
			this.lblHypLic6.Text = "---";
			this.lblHypLic6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicG
			// 
			this.lblLicG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicG.Location = new System.Drawing.Point(560, 16);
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
			this.btnSubmit.Location = new System.Drawing.Point(617, 33);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 39);
			this.btnSubmit.TabIndex = 2;
			this.btnSubmit.Text = "Submit...";
			this.toolTip.SetToolTip(this.btnSubmit, "Submit entered license key to system");
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// tbLicG
			// 
			this.tbLicG.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicG.Location = new System.Drawing.Point(544, 48);
			this.tbLicG.MaxLength = 5;
			this.tbLicG.Name = "tbLicG";
			this.tbLicG.Size = new System.Drawing.Size(56, 24);
			this.tbLicG.TabIndex = 19;
			this.toolTip.SetToolTip(this.tbLicG, "License Key field G");
			this.tbLicG.TextChanged += new System.EventHandler(this.tbLicG_TextChanged);
			// 
			// lblHypLic5
			// 
			this.lblHypLic5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic5.Location = new System.Drawing.Point(432, 40);
			this.lblHypLic5.Name = "lblHypLic5";
			this.lblHypLic5.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic5.TabIndex = 18;
			this.lblHypLic5.Text = "---";
			this.lblHypLic5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicF
			// 
			this.lblLicF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicF.Location = new System.Drawing.Point(472, 16);
			this.lblLicF.Name = "lblLicF";
			this.lblLicF.Size = new System.Drawing.Size(16, 23);
			this.lblLicF.TabIndex = 17;
			this.lblLicF.Text = "F";
			this.lblLicF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbLicF
			// 
			this.tbLicF.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicF.Location = new System.Drawing.Point(456, 48);
			this.tbLicF.MaxLength = 5;
			this.tbLicF.Name = "tbLicF";
			this.tbLicF.Size = new System.Drawing.Size(56, 24);
			this.tbLicF.TabIndex = 16;
			this.toolTip.SetToolTip(this.tbLicF, "License Key field F");
			this.tbLicF.TextChanged += new System.EventHandler(this.tbLicF_TextChanged);
			// 
			// lblHypLic4
			// 
			this.lblHypLic4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic4.Location = new System.Drawing.Point(344, 40);
			this.lblHypLic4.Name = "lblHypLic4";
			this.lblHypLic4.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic4.TabIndex = 15;
			this.lblHypLic4.Text = "---";
			this.lblHypLic4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicE
			// 
			this.lblLicE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicE.Location = new System.Drawing.Point(384, 16);
			this.lblLicE.Name = "lblLicE";
			this.lblLicE.Size = new System.Drawing.Size(16, 23);
			this.lblLicE.TabIndex = 14;
			this.lblLicE.Text = "E";
			this.lblLicE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbLicE
			// 
			this.tbLicE.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicE.Location = new System.Drawing.Point(368, 48);
			this.tbLicE.MaxLength = 5;
			this.tbLicE.Name = "tbLicE";
			this.tbLicE.Size = new System.Drawing.Size(56, 24);
			this.tbLicE.TabIndex = 13;
			this.toolTip.SetToolTip(this.tbLicE, "License Key field E");
			this.tbLicE.TextChanged += new System.EventHandler(this.tbLicE_TextChanged);
			// 
			// lblHypLic3
			// 
			this.lblHypLic3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic3.Location = new System.Drawing.Point(256, 40);
			this.lblHypLic3.Name = "lblHypLic3";
			this.lblHypLic3.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic3.TabIndex = 12;
			this.lblHypLic3.Text = "---";
			this.lblHypLic3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHypLic2
			// 
			this.lblHypLic2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic2.Location = new System.Drawing.Point(168, 40);
			this.lblHypLic2.Name = "lblHypLic2";
			this.lblHypLic2.Size = new System.Drawing.Size(16, 32);
			this.lblHypLic2.TabIndex = 11;
			this.lblHypLic2.Text = "---";
			this.lblHypLic2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicD
			// 
			this.lblLicD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicD.Location = new System.Drawing.Point(296, 16);
			this.lblLicD.Name = "lblLicD";
			this.lblLicD.Size = new System.Drawing.Size(16, 23);
			this.lblLicD.TabIndex = 9;
			this.lblLicD.Text = "D";
			this.lblLicD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicC
			// 
			this.lblLicC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicC.Location = new System.Drawing.Point(208, 16);
			this.lblLicC.Name = "lblLicC";
			this.lblLicC.Size = new System.Drawing.Size(16, 23);
			this.lblLicC.TabIndex = 8;
			this.lblLicC.Text = "C";
			this.lblLicC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLicB
			// 
			this.lblLicB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLicB.Location = new System.Drawing.Point(120, 16);
			this.lblLicB.Name = "lblLicB";
			this.lblLicB.Size = new System.Drawing.Size(16, 23);
			this.lblLicB.TabIndex = 7;
			this.lblLicB.Text = "B";
			this.lblLicB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbLicD
			// 
			this.tbLicD.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicD.Location = new System.Drawing.Point(280, 48);
			this.tbLicD.MaxLength = 5;
			this.tbLicD.Name = "tbLicD";
			this.tbLicD.Size = new System.Drawing.Size(56, 24);
			this.tbLicD.TabIndex = 5;
			this.toolTip.SetToolTip(this.tbLicD, "License Key field D");
			this.tbLicD.TextChanged += new System.EventHandler(this.tbLicD_TextChanged);
			// 
			// tbLicC
			// 
			this.tbLicC.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicC.Location = new System.Drawing.Point(192, 48);
			this.tbLicC.MaxLength = 5;
			this.tbLicC.Name = "tbLicC";
			this.tbLicC.Size = new System.Drawing.Size(56, 24);
			this.tbLicC.TabIndex = 4;
			this.toolTip.SetToolTip(this.tbLicC, "License Key field C");
			this.tbLicC.TextChanged += new System.EventHandler(this.tbLicC_TextChanged);
			// 
			// tbLicB
			// 
			this.tbLicB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicB.Location = new System.Drawing.Point(104, 48);
			this.tbLicB.MaxLength = 5;
			this.tbLicB.Name = "tbLicB";
			this.tbLicB.Size = new System.Drawing.Size(56, 24);
			this.tbLicB.TabIndex = 3;
			this.toolTip.SetToolTip(this.tbLicB, "License Key field B");
			this.tbLicB.TextChanged += new System.EventHandler(this.tbLicB_TextChanged);
			// 
			// lblHypLic1
			// 
			this.lblHypLic1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHypLic1.Location = new System.Drawing.Point(80, 40);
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
			// tbLicA
			// 
			this.tbLicA.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicA.Location = new System.Drawing.Point(16, 48);
			this.tbLicA.MaxLength = 5;
			this.tbLicA.Name = "tbLicA";
			this.tbLicA.Size = new System.Drawing.Size(56, 24);
			this.tbLicA.TabIndex = 0;
			this.toolTip.SetToolTip(this.tbLicA, "License Key field A");
			this.tbLicA.TextChanged += new System.EventHandler(this.tbLicA_TextChanged);
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(729, 408);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 29);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.toolTip.SetToolTip(this.btnClose, "Close license viewer");
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gbLicenseStatus
			// 
			this.gbLicenseStatus.Controls.Add(this.tbExpiryDate);
			this.gbLicenseStatus.Controls.Add(this.lblLicenseExpiry);
			this.gbLicenseStatus.Controls.Add(this.lblLicenseType);
			this.gbLicenseStatus.Controls.Add(this.tbLicenseType);
			this.gbLicenseStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbLicenseStatus.Location = new System.Drawing.Point(16, 266);
			this.gbLicenseStatus.Name = "gbLicenseStatus";
			this.gbLicenseStatus.Size = new System.Drawing.Size(240, 80);
			this.gbLicenseStatus.TabIndex = 4;
			this.gbLicenseStatus.TabStop = false;
			this.gbLicenseStatus.Text = "Licence Status";
			// 
			// tbExpiryDate
			// 
			this.tbExpiryDate.Location = new System.Drawing.Point(72, 48);
			this.tbExpiryDate.Name = "tbExpiryDate";
			this.tbExpiryDate.ReadOnly = true;
			this.tbExpiryDate.Size = new System.Drawing.Size(152, 20);
			this.tbExpiryDate.TabIndex = 3;
			this.toolTip.SetToolTip(this.tbExpiryDate, "Expiry date ");
			// 
			// lblLicenseExpiry
			// 
			this.lblLicenseExpiry.Location = new System.Drawing.Point(16, 45);
			this.lblLicenseExpiry.Name = "lblLicenseExpiry";
			this.lblLicenseExpiry.Size = new System.Drawing.Size(40, 23);
			this.lblLicenseExpiry.TabIndex = 2;
			this.lblLicenseExpiry.Text = "Expiry:";
			this.lblLicenseExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLicenseType
			// 
			this.lblLicenseType.Location = new System.Drawing.Point(16, 16);
			this.lblLicenseType.Name = "lblLicenseType";
			this.lblLicenseType.Size = new System.Drawing.Size(40, 23);
			this.lblLicenseType.TabIndex = 1;
			this.lblLicenseType.Text = "Type:";
			this.lblLicenseType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbLicenseType
			// 
			this.tbLicenseType.Location = new System.Drawing.Point(72, 16);
			this.tbLicenseType.Name = "tbLicenseType";
			this.tbLicenseType.ReadOnly = true;
			this.tbLicenseType.Size = new System.Drawing.Size(152, 20);
			this.tbLicenseType.TabIndex = 0;
			this.toolTip.SetToolTip(this.tbLicenseType, "The license type");
			// 
			// btnCopyRegCode
			// 
			this.btnCopyRegCode.Enabled = false;
			this.btnCopyRegCode.Location = new System.Drawing.Point(729, 297);
			this.btnCopyRegCode.Name = "btnCopyRegCode";
			this.btnCopyRegCode.Size = new System.Drawing.Size(75, 32);
			this.btnCopyRegCode.TabIndex = 5;
			this.btnCopyRegCode.Text = "Copy";
			this.toolTip.SetToolTip(this.btnCopyRegCode, "Copy Registration Code as hyphenated text string to Windows clipboard");
			this.btnCopyRegCode.Click += new System.EventHandler(this.btnCopyRegCode_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.Enabled = false;
			this.btnPaste.Location = new System.Drawing.Point(729, 352);
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(75, 28);
			this.btnPaste.TabIndex = 6;
			this.btnPaste.Text = "Paste";
			this.toolTip.SetToolTip(this.btnPaste, "Paste hyphenated Licence key text from Windows clipboard");
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// gbLicenseAgreement
			// 
			this.gbLicenseAgreement.Controls.Add(this.rbIAgree);
			this.gbLicenseAgreement.Controls.Add(this.rbIDoNotAgree);
			this.gbLicenseAgreement.Controls.Add(this.rtbLicenseAgreement);
			this.gbLicenseAgreement.Controls.Add(this.lblLicenseAgreement);
			this.gbLicenseAgreement.Location = new System.Drawing.Point(16, 16);
			this.gbLicenseAgreement.Name = "gbLicenseAgreement";
			this.gbLicenseAgreement.Size = new System.Drawing.Size(783, 240);
			this.gbLicenseAgreement.TabIndex = 7;
			this.gbLicenseAgreement.TabStop = false;
			this.gbLicenseAgreement.Text = "License Agreement";
			// 
			// rbIAgree
			// 
			this.rbIAgree.Location = new System.Drawing.Point(436, 208);
			this.rbIAgree.Name = "rbIAgree";
			this.rbIAgree.Size = new System.Drawing.Size(104, 24);
			this.rbIAgree.TabIndex = 3;
			this.rbIAgree.Text = "I Accept";
			this.rbIAgree.CheckedChanged += new System.EventHandler(this.rbIAgree_CheckedChanged);
			// 
			// rbIDoNotAgree
			// 
			this.rbIDoNotAgree.Checked = true;
			this.rbIDoNotAgree.Location = new System.Drawing.Point(287, 208);
			this.rbIDoNotAgree.Name = "rbIDoNotAgree";
			this.rbIDoNotAgree.Size = new System.Drawing.Size(104, 24);
			this.rbIDoNotAgree.TabIndex = 2;
			this.rbIDoNotAgree.TabStop = true;
			this.rbIDoNotAgree.Text = "I Do Not Accept";
			// 
			// rtbLicenseAgreement
			// 
			this.rtbLicenseAgreement.Location = new System.Drawing.Point(16, 64);
			this.rtbLicenseAgreement.Name = "rtbLicenseAgreement";
			this.rtbLicenseAgreement.ReadOnly = true;
			this.rtbLicenseAgreement.Size = new System.Drawing.Size(751, 136);
			this.rtbLicenseAgreement.TabIndex = 1;
			this.rtbLicenseAgreement.Text = "";
			// 
			// lblLicenseAgreement
			// 
			this.lblLicenseAgreement.Location = new System.Drawing.Point(16, 24);
			this.lblLicenseAgreement.Name = "lblLicenseAgreement";
			this.lblLicenseAgreement.Size = new System.Drawing.Size(751, 32);
			this.lblLicenseAgreement.TabIndex = 0;
			this.lblLicenseAgreement.Text = "Please read the license agreement prior to applying for a License and if you want" +
				" to proceed,  click \"I Accept\".";
			// 
			// Licensing
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(811, 454);
			this.Controls.Add(this.gbLicenseAgreement);
			this.Controls.Add(this.btnPaste);
			this.Controls.Add(this.gbLicenseStatus);
			this.Controls.Add(this.btnCopyRegCode);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gbLicenseKey);
			this.Controls.Add(this.gbRegistrationCode);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Licensing";
			this.Text = "BribeRia Licensing";
			this.gbRegistrationCode.ResumeLayout(false);
			this.gbRegistrationCode.PerformLayout();
			this.gbLicenseKey.ResumeLayout(false);
			this.gbLicenseKey.PerformLayout();
			this.gbLicenseStatus.ResumeLayout(false);
			this.gbLicenseStatus.PerformLayout();
			this.gbLicenseAgreement.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			// regCode here holds the entered licence key: seven parts joined by hyphens, such as
			// "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE-FFFFF-GGGGG". Empty fields give empty parts between
			// the hyphens.
			string regCode = tbLicA.Text + "-" + tbLicB.Text + "-" + tbLicC.Text + "-" + tbLicD.Text + "-"
				+ tbLicE.Text + "-" + tbLicF.Text + "-" + tbLicG.Text;

			// Submit is disabled before the call, so it cannot be sent twice. Only the failure
			// path below makes Paste available again.
			btnSubmit.Enabled = false;

			// Assignment alone decides whether the key is accepted. This form checks nothing
			// beyond the length of field G, which enabled Submit.
			if(assignment.AssignToAssignee(regCode, m_szApplication, m_szProductVersion) == true)
			{
				bool isPerpetual		= false;

				// The type is read again because a successful assignment can change it, and
				// isPerpetual comes back through the same call.
				tbLicenseType.Text = assignment.GetAssignmentType(m_szApplication, m_szProductVersion, ref isPerpetual);

				// Only a perpetual licence refreshes the whole dialog. Otherwise just the type
				// text changes.
				if(isPerpetual)
				{
					// UpdateControls recomputes the status and repopulates every group from the
					// new assignment.
					UpdateControls();
					MessageBox.Show("Thank you for licensing your BribeRia Sense product.\n Please restart any open Sense applications to enable the new Licensing scheme.", "BribeRia Licensing",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				}
			}
			else
			{
				// The fields are cleared and left editable so the key can be typed again.
				ClearLicenseFieldsForUserEntry(false);
				MessageBox.Show("An incorrect License Key was entered.\n Please recheck your entry and try again.", "BribeRia Licensing",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

				// An earlier paste may have disabled Paste, so it is turned back on for another
				// attempt.
				btnPaste.Enabled	= true;
			}
		}


		/// <summary>
		/// This switches the dialog from showing the status to entering a new key.
		/// </summary>
		private void btnRenew_Click(object sender, System.EventArgs e)
		{
			// Passing false clears the seven key fields and leaves them editable.
			ClearLicenseFieldsForUserEntry(false);
			
			btnRenew.Enabled			= false;
			btnRenew.Visible			= false;
			btnSubmit.Enabled			= false;
			btnSubmit.Visible			= true;
			// Copy and Paste are enabled here directly, without going through the agreement radio.
			btnCopyRegCode.Enabled		= true;
			btnPaste.Enabled			= true;
		}

		/// <summary>
		/// This masks all seven fields and locks them against editing.
		/// </summary>
		void SetLicenseFieldsAsAssigned()
		{
			// Each assignment raises that field's TextChanged handler. The five-character mask
			// moves focus to the next field, and the one in tbLicG enables Submit, so callers that
			// want Submit off must disable it afterwards, as PopulateControls does for every
			// status but Invalid.
			tbLicA.Text				= "*****";
			tbLicB.Text				= "*****";
			tbLicC.Text				= "*****";
			tbLicD.Text				= "*****";
			tbLicE.Text				= "*****";
			tbLicF.Text				= "*****";
			tbLicG.Text				= "*****";
            tbLicA.ReadOnly         = true;
            tbLicB.ReadOnly         = true;
            tbLicC.ReadOnly         = true;
            tbLicD.ReadOnly         = true;
            tbLicE.ReadOnly         = true;
            tbLicF.ReadOnly         = true;
            tbLicG.ReadOnly         = true;
		}

		/// <summary>
		/// readOnly true gives empty fields that cannot be edited. This is used while the agreement
		/// has not been accepted.
		/// </summary>
		private void ClearLicenseFieldsForUserEntry( bool readOnly )
		{
			// Clearing raises each TextChanged handler with an empty string. This restores the
			// caret and never changes Submit, so Submit keeps whatever state it had.
			tbLicA.Text				= string.Empty;
			tbLicB.Text				= string.Empty;
			tbLicC.Text				= string.Empty;
			tbLicD.Text				= string.Empty;
			tbLicE.Text				= string.Empty;
			tbLicF.Text				= string.Empty;
			tbLicG.Text				= string.Empty;

			tbLicA.ReadOnly			= readOnly;	
			tbLicB.ReadOnly			= readOnly;	
			tbLicC.ReadOnly			= readOnly;	
			tbLicD.ReadOnly			= readOnly;	
			tbLicE.ReadOnly			= readOnly;	
			tbLicF.ReadOnly			= readOnly;	
			tbLicG.ReadOnly			= readOnly;	
		}

		
		/// <summary>
		/// Replacing Text moves the caret to the start, so its position is saved and restored.
		/// MaxLength limits only typing, so a pasted part longer than five characters stays and
		/// does not move focus.
		/// </summary>
		private void tbLicA_TextChanged(object sender, System.EventArgs e)
		{
			int caretPos	= tbLicA.SelectionStart;
			// ToUpper follows the current culture's casing rules.
			tbLicA.Text		= tbLicA.Text.ToUpper();
			if(tbLicA.Text.Length == 5)
			{
				// Focus moves on only at exactly five characters, and MaxLength 5 stops typing
				// there.
				tbLicB.Focus();
			}
			else
			{
				tbLicA.SelectionStart = caretPos; 
			}
		}

		private void tbLicB_TextChanged(object sender, System.EventArgs e)
		{
			// This follows the tbLicA pattern and passes focus on to tbLicC.
			int caretPos	= tbLicB.SelectionStart;
			tbLicB.Text		= tbLicB.Text.ToUpper();
			if(tbLicB.Text.Length == 5)
			{
				tbLicC.Focus();
			}
			else
			{
				tbLicB.SelectionStart = caretPos; 
			}
		}

		private void tbLicC_TextChanged(object sender, System.EventArgs e)
		{
			// This follows the tbLicA pattern and passes focus on to tbLicD.
			int caretPos	= tbLicC.SelectionStart;
			tbLicC.Text		= tbLicC.Text.ToUpper();
			if(tbLicC.Text.Length == 5)
			{
				tbLicD.Focus();
			}
			else
			{
				tbLicC.SelectionStart = caretPos; 
			}
		}

		private void tbLicD_TextChanged(object sender, System.EventArgs e)
		{
			// This follows the tbLicA pattern and passes focus on to tbLicE.
			int caretPos	= tbLicD.SelectionStart;
			tbLicD.Text		= tbLicD.Text.ToUpper();
			if(tbLicD.Text.Length == 5)
			{
				tbLicE.Focus();
			}
			else
			{
				tbLicD.SelectionStart = caretPos; 
			}
		}

		private void tbLicE_TextChanged(object sender, System.EventArgs e)
		{
			// This follows the tbLicA pattern and passes focus on to tbLicF.
			int caretPos	= tbLicE.SelectionStart;
			tbLicE.Text		= tbLicE.Text.ToUpper();
			if(tbLicE.Text.Length == 5)
			{
				tbLicF.Focus();
			}
			else
			{
				tbLicE.SelectionStart = caretPos; 
			}
		}

		private void tbLicF_TextChanged(object sender, System.EventArgs e)
		{
			// This follows the tbLicA pattern and passes focus on to tbLicG.
			int caretPos	= tbLicF.SelectionStart;
			tbLicF.Text		= tbLicF.Text.ToUpper();
			if(tbLicF.Text.Length == 5)
			{
				tbLicG.Focus();
			}
			else
			{
				tbLicF.SelectionStart = caretPos; 
			}
		}

		/// <summary>
		/// Submit is enabled only when the last field reaches five characters. The other fields are
		/// not checked here.
		/// </summary>
		private void tbLicG_TextChanged(object sender, System.EventArgs e)
		{
			int caretPos	= tbLicG.SelectionStart;
			tbLicG.Text		= tbLicG.Text.ToUpper();
			if(tbLicG.Text.Length == 5)
			{
				// If G later gets shorter, Submit stays enabled. Only btnSubmit_Click and
				// PopulateControls turn it off.
				btnSubmit.Enabled = true;	
			}
			else
			{
				tbLicG.SelectionStart = caretPos;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();	
		}

		private void btnCopyRegCode_Click(object sender, System.EventArgs e)
		{
			// This copies the full code even while the fields show the mask. Passing true keeps it
			// on the clipboard after the process exits.
			Clipboard.SetDataObject(m_regCode, true);
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			IDataObject rtfData = Clipboard.GetDataObject();

			// Only plain text is accepted, and clipboard data in other formats leaves the fields
			// untouched.
			if ( rtfData.GetDataPresent(DataFormats.Text) )
			{
				m_licenseKey		= (string)rtfData.GetData(DataFormats.Text);
				// For example, "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234-56789" gives seven parts. A
				// trailing line break stays in the last part and makes it longer than five
				// characters, so tbLicG does not enable Submit.
				string[] split		= m_licenseKey.Split(new char[]{'-'});
				// Anything other than exactly seven parts is ignored. Each assignment below runs
				// that field's TextChanged handler, which uppercases the text, and the last one
				// can enable Submit.
				if(split.Length == 7 )
				{
					// Paste turns off once a seven-part key is applied. A failed submit, Renew or
					// ticking I Accept turns it back on.
					btnPaste.Enabled	= false;
					tbLicA.Text			= split[0];
					tbLicB.Text			= split[1];
					tbLicC.Text			= split[2];
					tbLicD.Text			= split[3];
					tbLicE.Text			= split[4];
					tbLicF.Text			= split[5];
					tbLicG.Text			= split[6];
				}
			}
		}

		/// <summary>
		/// This runs on both check and uncheck. Checking it clears the key fields and makes them
		/// editable.
		/// </summary>
		private void rbIAgree_CheckedChanged(object sender, System.EventArgs e)
		{
			// This runs first so the code fields match the new radio state: the real code when
			// accepted, the mask otherwise.
			SetRegCodeControls();
			if(this.rbIAgree.Checked)
			{
				btnCopyRegCode.Enabled	= true;
				btnPaste.Enabled		= true;
				// Accepting always empties the key fields, even ones masked by
				// SetLicenseFieldsAsAssigned.
				ClearLicenseFieldsForUserEntry(false);
			}
			else
			{
				btnCopyRegCode.Enabled	= false;
				btnPaste.Enabled		= false;
			}
		}

		private enum Mode
		{
			ViewLicense = 0,
			OnlineRegistration = 1,
			OfflineRegistration = 2,
		}

	}
}
