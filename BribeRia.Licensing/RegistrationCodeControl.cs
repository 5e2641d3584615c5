/*
 * Shows a registration code as four read-only boxes labelled A to D. Update loads the code and
 * license status from LicenseSupport and keeps the code in m_regCode, which RegistrationCode
 * returns. Update then calls SetRegCodeControls, which the offline dialog also calls directly when
 * agreement changes. The real code appears only when the terms count as agreed and the code splits
 * into exactly four hyphen-separated parts; otherwise every box shows five asterisks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Provides a control to display the registration code for the current license
	/// </summary>
	public class RegistrationCodeControl : System.Windows.Forms.UserControl
	{
		#region Members
		Assignment.Assignment assignment = new Assignment.Assignment();
		/// <summary>
		/// Stays empty until Update runs, so RegistrationCode returns an empty string before then.
		/// </summary>
		string m_regCode = string.Empty;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbRegistrationCode;
		private System.Windows.Forms.Label lblHyp3;
		private System.Windows.Forms.Label lblHyp2;
		private System.Windows.Forms.Label lblRegCodeD;
		private System.Windows.Forms.Label lblRegCodeC;
		private System.Windows.Forms.Label lblRegCodeB;
		private System.Windows.Forms.TextBox tbRegCodeD;
		private System.Windows.Forms.TextBox tbRegCodeC;
		private System.Windows.Forms.TextBox tbRegCodeB;
		private System.Windows.Forms.Label lblHyp1;
		private System.Windows.Forms.Label lblRegCodeA;
		private System.Windows.Forms.TextBox tbRegCodeA;
		private System.Windows.Forms.ToolTip toolTipRegistrationCode;

		#endregion

		#region Construct / Destruct
		/// <summary>
		/// Create an instance of this class.
		/// </summary>
		public RegistrationCodeControl()
		{
			InitializeComponent();
		}
		#endregion
		#region Efficient Properties
		/// <summary>
		/// Returns the registration code that is entered into this control.
		/// </summary>
		public string RegistrationCode
		{
			get
			{
				return m_regCode;
			}
		}
		#endregion

		/// <summary>
		/// Update this control.  Called during load.
		/// </summary>
		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		/// <param name="licensePresent">indicates that a license is present in the registry</param>
		public void Update( string sApplication, string sProductVersion, bool licensePresent )
		{
			LicenseSupport licSup = new LicenseSupport( sApplication, sProductVersion);
			LicenseStatus status = licSup.LicenseStatus;
			// Kept in the field so later SetRegCodeControls calls from the form can reveal the
			// code without reloading it.
			m_regCode = licSup.RegistrationCode;
			bool bLicenseTermsAgreed = false;

			// Any status other than Invalid, Reader or Evaluation counts as agreed.
			switch( status )
			{
				case LicenseStatus.Invalid: // defaults set for invalid key
				case LicenseStatus.Reader:
				case LicenseStatus.Evaluation:
					break;
				default:
					bLicenseTermsAgreed = true;
					break;
			}
			SetRegCodeControls( bLicenseTermsAgreed );
		}

		/// <summary>
		/// Deal with the positioning of the reg code controls
		/// </summary>
		/// <param name="bLicenseTermsAgreed">whether the license terms have been agreed</param>
		public void SetRegCodeControls( bool bLicenseTermsAgreed )
		{
			// Masking first means a refusal or a malformed code leaves asterisks rather than a
			// stale earlier code.
			tbRegCodeA.Text = "*****";
			tbRegCodeB.Text = "*****";
			tbRegCodeC.Text = "*****";
			tbRegCodeD.Text = "*****";
			
			if( bLicenseTermsAgreed )
			{
				// For "ABCDE-FGHIJ-KLMNO-PQRST" the split yields four parts, filling boxes A to D
				// in order. "ABCDE-FGHIJ" yields two parts and an empty code yields one, so both
				// keep the masks. m_regCode must be non-null here.
				string[] sArr = m_regCode.Split('-');
				if (sArr.Length == 4)
				{
					tbRegCodeA.Text = sArr[0];
					tbRegCodeB.Text = sArr[1];
					tbRegCodeC.Text = sArr[2];
					tbRegCodeD.Text = sArr[3];
				}
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns the tooltip created in InitializeComponent, so
			// disposing it releases that tooltip.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			this.toolTipRegistrationCode = new System.Windows.Forms.ToolTip(this.components);
			this.gbRegistrationCode.SuspendLayout();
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
			this.gbRegistrationCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbRegistrationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbRegistrationCode.Location = new System.Drawing.Point(5, 5);
			this.gbRegistrationCode.Name = "gbRegistrationCode";
			this.gbRegistrationCode.Size = new System.Drawing.Size(342, 80);
			this.gbRegistrationCode.TabIndex = 1;
			this.gbRegistrationCode.TabStop = false;
			this.gbRegistrationCode.Text = "Registration Code";
			this.toolTipRegistrationCode.SetToolTip(this.gbRegistrationCode, "The registration code comprising 4 fields of 5 characters");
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
			this.tbRegCodeD.TabIndex = 3;
			this.toolTipRegistrationCode.SetToolTip(this.tbRegCodeD, "Registration Code field D");
			// 
			// tbRegCodeC
			// 
			this.tbRegCodeC.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegCodeC.Location = new System.Drawing.Point(192, 48);
			this.tbRegCodeC.Name = "tbRegCodeC";
			this.tbRegCodeC.ReadOnly = true;
			this.tbRegCodeC.Size = new System.Drawing.Size(56, 24);
			this.tbRegCodeC.TabIndex = 2;
			this.toolTipRegistrationCode.SetToolTip(this.tbRegCodeC, "Registration Code field C");
			// 
			// tbRegCodeB
			// 
			this.tbRegCodeB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRegCodeB.Location = new System.Drawing.Point(104, 48);
			this.tbRegCodeB.Name = "tbRegCodeB";
			this.tbRegCodeB.ReadOnly = true;
			this.tbRegCodeB.Size = new System.Drawing.Size(56, 24);
			this.tbRegCodeB.TabIndex = 1;
			this.toolTipRegistrationCode.SetToolTip(this.tbRegCodeB, "Registration Code field B");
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
			this.toolTipRegistrationCode.SetToolTip(this.tbRegCodeA, "Registration Code field A");
			// 
			// RegistrationCodeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbRegistrationCode);
			this.Name = "RegistrationCodeControl";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(352, 90);
			this.gbRegistrationCode.ResumeLayout(false);
			this.gbRegistrationCode.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion The Windows Forms generated method
	}
}
