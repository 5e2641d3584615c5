/*
 * Displays the licence type, expiry and key of one application version in three read-only text
 * boxes. Update reads the licence through a new LicenseSupport and copies its type and key. It
 * then picks the expiry text and background colour from the status and passes them to SetExpiry.
 * Nothing is read until Update is called; before that, the boxes hold only what the designer or a
 * caller of Key has set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Provides a control to display the type, expiry and key of the current license
	/// </summary>
	public class LicenseDetailsControl : System.Windows.Forms.UserControl
	{
		#region Members
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbLicenseDetails;
		private System.Windows.Forms.Label lblLicenseType;
		private System.Windows.Forms.Label lblLicenseExpiry;
		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.TextBox tbLicenseType;
		private System.Windows.Forms.TextBox tbExpiryDate;
		private System.Windows.Forms.TextBox tbLicenseKey;
		private System.Windows.Forms.ToolTip toolTipLicenseDetails;
		#endregion

		#region Construct / Destruct
		/// <summary>
		/// Create an instance of this class.
		/// </summary>
		public LicenseDetailsControl()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// The licence key shown.
		/// </summary>
		public string Key
		{
			// Reads and writes the key box directly, so Update's assignment and any caller's value
			// replace the same text.
			get { return tbLicenseKey.Text; }
			set { tbLicenseKey.Text = value; }
		}

		/// <summary>
		/// Update this control from the stored licence.
		/// </summary>
		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		public void Update( string sApplication, string sProductVersion )
		{
			// Each call builds a new LicenseSupport, which reads the registry and the licence
			// library again, so the values shown are current as of this call.
			LicenseSupport licSup = new LicenseSupport( sApplication, sProductVersion );
			tbLicenseType.Text = licSup.LicenseType;
			Key = licSup.License;

			// Coloured as the licensing dialog colours the expiry: black for Invalid, green in
			// term, orange when expiring, red when expired.
			string date = licSup.ExpiryDate.ToShortDateString();
			switch( licSup.LicenseStatus )
			{
				case LicenseStatus.InTerm:
					SetExpiry( date, Color.Green );
					break;
				// LicenseSupport sets Evaluation for an unassigned licence within 30 days of its
				// expiry. That is why it shares the expiring text and colour with TermExpiring.
				case LicenseStatus.Evaluation:
				case LicenseStatus.TermExpiring:
					SetExpiry( "Expiring on " + date, Color.Orange );
					break;
				case LicenseStatus.Expired:
				case LicenseStatus.Reader:
					SetExpiry( "Expired on " + date, Color.Red );
					break;
				// Invalid, and any status not listed above, leaves the expiry box blank.
				// LicenseSupport returns before computing an expiry date for Invalid.
				default:
					SetExpiry( String.Empty, Color.Black );
					break;
			}
		}

		private void SetExpiry( string text, Color colour )
		{
			tbExpiryDate.Text = text;
			tbExpiryDate.BackColor = colour;
		}

		#region Component Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbLicenseDetails = new System.Windows.Forms.GroupBox();
			this.lblLicenseType = new System.Windows.Forms.Label();
			this.lblLicenseExpiry = new System.Windows.Forms.Label();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.tbLicenseType = new System.Windows.Forms.TextBox();
			this.tbExpiryDate = new System.Windows.Forms.TextBox();
			this.tbLicenseKey = new System.Windows.Forms.TextBox();
			this.toolTipLicenseDetails = new System.Windows.Forms.ToolTip(this.components);
			this.gbLicenseDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbLicenseDetails
			// 
			this.gbLicenseDetails.Controls.Add(this.lblLicenseType);
			this.gbLicenseDetails.Controls.Add(this.tbLicenseType);
			this.gbLicenseDetails.Controls.Add(this.lblLicenseExpiry);
			this.gbLicenseDetails.Controls.Add(this.tbExpiryDate);
			this.gbLicenseDetails.Controls.Add(this.lblLicenseKey);
			this.gbLicenseDetails.Controls.Add(this.tbLicenseKey);
			this.gbLicenseDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbLicenseDetails.Location = new System.Drawing.Point(5, 5);
			this.gbLicenseDetails.Name = "gbLicenseDetails";
			this.gbLicenseDetails.Size = new System.Drawing.Size(342, 167);
			this.gbLicenseDetails.TabIndex = 0;
			this.gbLicenseDetails.TabStop = false;
			this.gbLicenseDetails.Text = "Licence Details";
			// 
			// lblLicenseType
			// 
			this.lblLicenseType.Location = new System.Drawing.Point(16, 24);
			this.lblLicenseType.Name = "lblLicenseType";
			this.lblLicenseType.Size = new System.Drawing.Size(48, 23);
			this.lblLicenseType.TabIndex = 0;
			this.lblLicenseType.Text = "Type:";
			this.lblLicenseType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbLicenseType
			// 
			this.tbLicenseType.Location = new System.Drawing.Point(64, 24);
			this.tbLicenseType.Name = "tbLicenseType";
			this.tbLicenseType.ReadOnly = true;
			this.tbLicenseType.Size = new System.Drawing.Size(200, 20);
			this.tbLicenseType.TabIndex = 1;
			this.toolTipLicenseDetails.SetToolTip(this.tbLicenseType, "The license type");
			// 
			// lblLicenseExpiry
			// 
			this.lblLicenseExpiry.Location = new System.Drawing.Point(16, 56);
			this.lblLicenseExpiry.Name = "lblLicenseExpiry";
			this.lblLicenseExpiry.Size = new System.Drawing.Size(48, 23);
			this.lblLicenseExpiry.TabIndex = 2;
			this.lblLicenseExpiry.Text = "Expiry:";
			this.lblLicenseExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbExpiryDate
			// 
			this.tbExpiryDate.Location = new System.Drawing.Point(64, 56);
			this.tbExpiryDate.Name = "tbExpiryDate";
			this.tbExpiryDate.ReadOnly = true;
			this.tbExpiryDate.Size = new System.Drawing.Size(200, 20);
			this.tbExpiryDate.TabIndex = 3;
			this.toolTipLicenseDetails.SetToolTip(this.tbExpiryDate, "Expiry date");
			// 
			// lblLicenseKey
			// 
			this.lblLicenseKey.Location = new System.Drawing.Point(16, 88);
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(48, 23);
			this.lblLicenseKey.TabIndex = 4;
			this.lblLicenseKey.Text = "Key:";
			this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbLicenseKey
			// 
			this.tbLicenseKey.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLicenseKey.Location = new System.Drawing.Point(64, 88);
			this.tbLicenseKey.Name = "tbLicenseKey";
			this.tbLicenseKey.ReadOnly = true;
			this.tbLicenseKey.Size = new System.Drawing.Size(200, 24);
			this.tbLicenseKey.TabIndex = 5;
			this.toolTipLicenseDetails.SetToolTip(this.tbLicenseKey, "The licence key");
			// 
			// LicenseDetailsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbLicenseDetails);
			this.Name = "LicenseDetailsControl";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(352, 177);
			this.gbLicenseDetails.ResumeLayout(false);
			this.gbLicenseDetails.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion The Windows Forms generated method
	}
}
