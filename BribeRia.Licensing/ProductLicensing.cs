/*
 * Modal dialog for entering a license key as five fields of four digits. Every field's TextChanged
 * goes through LicenseEntryCheck, which clears text containing a non-digit, moves focus on when a
 * field is full, and enables OK only when CheckAll finds all five fields complete. OK joins the
 * fields with dashes, validates the key with LicenseSupport, stores it in the registry and closes
 * with DialogResult.OK; a rejected key clears all fields. Cancel and Buy Later close through their
 * designer DialogResult values, Cancel and Ignore, and the link tries to open the purchase page in
 * the default browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
    /// <summary>
    /// ProductLicensing
    /// </summary>
    public class ProductLicensing : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbAbout;
        private System.Windows.Forms.TextBox textBoxAbout;
        private System.Windows.Forms.LinkLabel linkLabelBuyProductLicenseNow;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBuyLater;
        private System.Windows.Forms.GroupBox gbProductLicenseEntry;
        /// <summary>
        /// First of the five key fields; the others are tbLicenseEntry2 to tbLicenseEntry5, with
        /// dash labels between them.
        /// </summary>
        private System.Windows.Forms.TextBox tbProductLicenseEntry1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbLicenseEntry5;
        private System.Windows.Forms.Label lblSpace4;
        private System.Windows.Forms.TextBox tbLicenseEntry4;
        private System.Windows.Forms.Label lblSpace3;
        private System.Windows.Forms.TextBox tbLicenseEntry3;
        private System.Windows.Forms.Label lblSpace2;
        private System.Windows.Forms.TextBox tbLicenseEntry2;
        private System.Windows.Forms.Label lblSpace1;
        /// <summary>
        /// Set only by the two-argument constructor; btnOK_Click uses it, so the dialog must be
        /// built with that constructor for OK to work.
        /// </summary>
        private LicenseSupport licenseSupport;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLicensing));
            this.gbAbout = new System.Windows.Forms.GroupBox();
            this.textBoxAbout = new System.Windows.Forms.TextBox();
            this.linkLabelBuyProductLicenseNow = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBuyLater = new System.Windows.Forms.Button();
            this.gbProductLicenseEntry = new System.Windows.Forms.GroupBox();
            this.tbLicenseEntry5 = new System.Windows.Forms.TextBox();
            this.lblSpace4 = new System.Windows.Forms.Label();
            this.tbLicenseEntry4 = new System.Windows.Forms.TextBox();
            this.lblSpace3 = new System.Windows.Forms.Label();
            this.tbLicenseEntry3 = new System.Windows.Forms.TextBox();
            this.lblSpace2 = new System.Windows.Forms.Label();
            this.tbLicenseEntry2 = new System.Windows.Forms.TextBox();
            this.lblSpace1 = new System.Windows.Forms.Label();
            this.tbProductLicenseEntry1 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbAbout.SuspendLayout();
            this.gbProductLicenseEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAbout
            // 
            this.gbAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAbout.Controls.Add(this.textBoxAbout);
            this.gbAbout.Location = new System.Drawing.Point(13, 13);
            this.gbAbout.Name = "gbAbout";
            this.gbAbout.Size = new System.Drawing.Size(466, 327);
            this.gbAbout.TabIndex = 0;
            this.gbAbout.TabStop = false;
            this.gbAbout.Text = "About Licensing ";
            // 
            // textBoxAbout
            // 
            this.textBoxAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAbout.Location = new System.Drawing.Point(6, 19);
            this.textBoxAbout.Multiline = true;
            this.textBoxAbout.Name = "textBoxAbout";
            this.textBoxAbout.ReadOnly = true;
            this.textBoxAbout.Size = new System.Drawing.Size(452, 302);
            this.textBoxAbout.TabIndex = 10;
            this.textBoxAbout.TabStop = false;
            this.textBoxAbout.Text = @"You can choose to Evaluate this software for thirty days.  Each evaluation of the software will allow you to try a new set of samples for each run and each has a maximum execution time of thirty seconds.   If you wish to use the software beyond the 30 day period, you must purchase a product license.

If you wish to install a product license or use the software after the 30 day period install a product license first. A product license can be obtained after reading and accepting the license terms and conditions.  Each license terms and conditions document and license type of product license is specific to the edition and version of the product.  The software authorized for all Product/edition/version licenses is to be used by a single person on one computer at one time.";
            // 
            // linkLabelBuyProductLicenseNow
            // 
            this.linkLabelBuyProductLicenseNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelBuyProductLicenseNow.AutoSize = true;
            this.linkLabelBuyProductLicenseNow.Location = new System.Drawing.Point(12, 421);
            this.linkLabelBuyProductLicenseNow.Name = "linkLabelBuyProductLicenseNow";
            this.linkLabelBuyProductLicenseNow.Size = new System.Drawing.Size(90, 13);
            this.linkLabelBuyProductLicenseNow.TabIndex = 0;
            this.linkLabelBuyProductLicenseNow.TabStop = true;
            this.linkLabelBuyProductLicenseNow.Text = "Buy License Now";
            this.linkLabelBuyProductLicenseNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuyProductLicenseNow_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(404, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnBuyLater
            // 
            this.btnBuyLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuyLater.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnBuyLater.Location = new System.Drawing.Point(242, 416);
            this.btnBuyLater.Name = "btnBuyLater";
            this.btnBuyLater.Size = new System.Drawing.Size(75, 23);
            this.btnBuyLater.TabIndex = 1;
            this.btnBuyLater.Text = "Buy Later";
            this.btnBuyLater.UseVisualStyleBackColor = true;
            // 
            // gbProductLicenseEntry
            // 
            this.gbProductLicenseEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbProductLicenseEntry.Controls.Add(this.tbLicenseEntry5);
            this.gbProductLicenseEntry.Controls.Add(this.lblSpace4);
            this.gbProductLicenseEntry.Controls.Add(this.tbLicenseEntry4);
            this.gbProductLicenseEntry.Controls.Add(this.lblSpace3);
            this.gbProductLicenseEntry.Controls.Add(this.tbLicenseEntry3);
            this.gbProductLicenseEntry.Controls.Add(this.lblSpace2);
            this.gbProductLicenseEntry.Controls.Add(this.tbLicenseEntry2);
            this.gbProductLicenseEntry.Controls.Add(this.lblSpace1);
            this.gbProductLicenseEntry.Controls.Add(this.tbProductLicenseEntry1);
            this.gbProductLicenseEntry.Location = new System.Drawing.Point(13, 346);
            this.gbProductLicenseEntry.Name = "gbProductLicenseEntry";
            this.gbProductLicenseEntry.Size = new System.Drawing.Size(468, 58);
            this.gbProductLicenseEntry.TabIndex = 0;
            this.gbProductLicenseEntry.TabStop = false;
            this.gbProductLicenseEntry.Text = "Enter your License Key here";
            // 
            // tbLicenseEntry5
            // 
            this.tbLicenseEntry5.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLicenseEntry5.Location = new System.Drawing.Point(373, 20);
            this.tbLicenseEntry5.MaxLength = 4;
            this.tbLicenseEntry5.Name = "tbLicenseEntry5";
            this.tbLicenseEntry5.Size = new System.Drawing.Size(70, 24);
            this.tbLicenseEntry5.TabIndex = 4;
            this.tbLicenseEntry5.TextChanged += new System.EventHandler(this.tbLicenseEntry_TextChanged);
            // 
            // lblSpace4
            // 
            this.lblSpace4.AutoSize = true;
            this.lblSpace4.Location = new System.Drawing.Point(357, 22);
            this.lblSpace4.Name = "lblSpace4";
            this.lblSpace4.Size = new System.Drawing.Size(10, 13);
            this.lblSpace4.TabIndex = 7;
            this.lblSpace4.Text = "-";
            // 
            // tbLicenseEntry4
            // 
            this.tbLicenseEntry4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLicenseEntry4.Location = new System.Drawing.Point(281, 19);
            this.tbLicenseEntry4.MaxLength = 4;
            this.tbLicenseEntry4.Name = "tbLicenseEntry4";
            this.tbLicenseEntry4.Size = new System.Drawing.Size(70, 24);
            this.tbLicenseEntry4.TabIndex = 3;
            this.tbLicenseEntry4.TextChanged += new System.EventHandler(this.tbLicenseEntry_TextChanged);
            // 
            // lblSpace3
            // 
            this.lblSpace3.AutoSize = true;
            this.lblSpace3.Location = new System.Drawing.Point(264, 22);
            this.lblSpace3.Name = "lblSpace3";
            this.lblSpace3.Size = new System.Drawing.Size(10, 13);
            this.lblSpace3.TabIndex = 5;
            this.lblSpace3.Text = "-";
            // 
            // tbLicenseEntry3
            // 
            this.tbLicenseEntry3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLicenseEntry3.Location = new System.Drawing.Point(188, 19);
            this.tbLicenseEntry3.MaxLength = 4;
            this.tbLicenseEntry3.Name = "tbLicenseEntry3";
            this.tbLicenseEntry3.Size = new System.Drawing.Size(70, 24);
            this.tbLicenseEntry3.TabIndex = 2;
            this.tbLicenseEntry3.TextChanged += new System.EventHandler(this.tbLicenseEntry_TextChanged);
            // 
            // lblSpace2
            // 
            this.lblSpace2.AutoSize = true;
            this.lblSpace2.Location = new System.Drawing.Point(173, 22);
            this.lblSpace2.Name = "lblSpace2";
            this.lblSpace2.Size = new System.Drawing.Size(10, 13);
            this.lblSpace2.TabIndex = 3;
            this.lblSpace2.Text = "-";
            // 
            // tbLicenseEntry2
            // 
            this.tbLicenseEntry2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLicenseEntry2.Location = new System.Drawing.Point(97, 19);
            this.tbLicenseEntry2.MaxLength = 4;
            this.tbLicenseEntry2.Name = "tbLicenseEntry2";
            this.tbLicenseEntry2.Size = new System.Drawing.Size(70, 24);
            this.tbLicenseEntry2.TabIndex = 1;
            this.tbLicenseEntry2.TextChanged += new System.EventHandler(this.tbLicenseEntry_TextChanged);
            // 
            // lblSpace1
            // 
            this.lblSpace1.AutoSize = true;
            this.lblSpace1.Location = new System.Drawing.Point(82, 23);
            this.lblSpace1.Name = "lblSpace1";
            this.lblSpace1.Size = new System.Drawing.Size(10, 13);
            this.lblSpace1.TabIndex = 1;
            this.lblSpace1.Text = "-";
            // 
            // tbProductLicenseEntry1
            // 
            this.tbProductLicenseEntry1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProductLicenseEntry1.Location = new System.Drawing.Point(6, 20);
            this.tbProductLicenseEntry1.MaxLength = 4;
            this.tbProductLicenseEntry1.Name = "tbProductLicenseEntry1";
            this.tbProductLicenseEntry1.Size = new System.Drawing.Size(70, 24);
            this.tbProductLicenseEntry1.TabIndex = 0;
            this.tbProductLicenseEntry1.TextChanged += new System.EventHandler(this.tbLicenseEntry_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(323, 416);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ProductLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 447);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbProductLicenseEntry);
            this.Controls.Add(this.btnBuyLater);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.linkLabelBuyProductLicenseNow);
            this.Controls.Add(this.gbAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProductLicensing";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Product Licensing";
            this.gbAbout.ResumeLayout(false);
            this.gbAbout.PerformLayout();
            this.gbProductLicenseEntry.ResumeLayout(false);
            this.gbProductLicenseEntry.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// ProductLicensing
        /// </summary>
        public ProductLicensing()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            CenterToScreen();

        }

        /// <summary>
        /// ProductLicensing
        /// </summary>
        public ProductLicensing(string sApplication , string sProductVersion )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            CenterToScreen();
            licenseSupport = new LicenseSupport(sApplication, sProductVersion);

        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string sLicenseKey = LicenseKey();
            if (licenseSupport.LicenseCheck(sLicenseKey))
            {
                // The key is stored first; setting DialogResult then closes the modal form and
                // returns OK to ShowDialog.
                licenseSupport.SetLicenseKeyToRegistry(sLicenseKey);
                DialogResult = DialogResult.OK;
            }
            else
            {
                // force another check of empty fields
                btnOK.Enabled = false;

                MessageBox.Show("Please re-enter your license key entries and try again",
                    "BribeRia Licensing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // Each clear raises TextChanged; empty text matches neither pattern, so
                // LicenseEntryCheck does nothing more and OK stays disabled.
                tbProductLicenseEntry1.Text = "";
                tbLicenseEntry2.Text = "";
                tbLicenseEntry3.Text = "";
                tbLicenseEntry4.Text = "";
                tbLicenseEntry5.Text = "";
                tbProductLicenseEntry1.Focus();
            }
        }

        private void linkLabelBuyProductLicenseNow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

            // The purchase page address is fixed here and is also shown in the failure message.
            string url = "http://www.briberia.example/purchase.php";
            try
            {
                // Passing a URL lets the shell open it with the default handler; any exception
                // becomes the message below instead of escaping the click handler.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception)
            {
                MessageBox.Show("Sorry, couldn't launch your default web-browser to " + url + ".", "BribeRia Licensing",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tbLicenseEntry_TextChanged(object sender, System.EventArgs e)
        {
            // All five fields share this handler; sender identifies which one changed.
            LicenseEntryCheck(sender as TextBox);
        }

        /// <summary>
        /// LicenseEntryCheck
        /// </summary>
        private void LicenseEntryCheck(TextBox tb)
        {

            // Matches any character outside ASCII 0-9, so typing "12a" clears the whole field.
            // Setting Text to empty raises TextChanged again, which passes straight through
            // because empty text matches neither pattern.
            System.Text.RegularExpressions.Regex rxBad = new System.Text.RegularExpressions.Regex("[^0-9]");
            if (rxBad.IsMatch(tb.Text))
            {
                // Non digit characters
                tb.Text = "";

            }
            else
            {

                // Check for complete field entered
                if (EntryFieldComplete(tb))
                {
                    // Complete field entered, move cursor to next field, if there is one
                    switch (tb.Name)
                    {
                        // Focus advances by control name; tbLicenseEntry5 has no case, so a full
                        // last field leaves focus to CheckAll.
                        case "tbProductLicenseEntry1":
                            tbLicenseEntry2.Focus();
                            break;
                        case "tbLicenseEntry2":
                            tbLicenseEntry3.Focus();
                            break;
                        case "tbLicenseEntry3":
                            tbLicenseEntry4.Focus();
                            break;
                        case "tbLicenseEntry4":
                            tbLicenseEntry5.Focus();
                            break;
                    }
                    // Is everything complete
                    if (CheckAll())
                    {
                        // All five fields are full, so OK is enabled and given focus.
                        btnOK.Enabled = true;
                        btnOK.Focus();
                    }
                    else
                    {
                        // Some field is still short, so OK stays disabled.
                        btnOK.Enabled = false;
                    }

                }
            }
        }



        /// <summary>
        /// EntryFieldComplete
        /// </summary>
        private bool EntryFieldComplete(TextBox tb)
        {
            // Unanchored, so any four consecutive digits match; with the digits-only rule and
            // MaxLength 4 on typed input, this means a field holding exactly four digits. \d also
            // matches non-ASCII digits, but the [^0-9] test has already cleared those.
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"\d\d\d\d");
            return (rx.IsMatch(tb.Text));
        }



        /// <summary>
        /// CheckAll
        /// </summary>
        private bool CheckAll()
        {
            // Fields are tested in order and focus moves to the first one not yet full, which
            // overrides the move just made in LicenseEntryCheck: filling field 3 while field 1 is
            // empty sends focus back to field 1.
            if (!EntryFieldComplete(tbProductLicenseEntry1))
            {
                tbProductLicenseEntry1.Focus();
                return false;
            }

            if (!EntryFieldComplete(tbLicenseEntry2))
            {
                tbLicenseEntry2.Focus();
                return false;
            }

            if (!EntryFieldComplete(tbLicenseEntry3))
            {
                tbLicenseEntry3.Focus();
                return false;
            }
            if (!EntryFieldComplete(tbLicenseEntry4))
            {
                tbLicenseEntry4.Focus();
                return false;
            }
            if (!EntryFieldComplete(tbLicenseEntry5))
            {
                tbLicenseEntry5.Focus();
                return false;
            }

            return true;

        }

        /// <summary>
        /// LicenseKey
        /// </summary>
        private string LicenseKey()
        {
            // For example, fields 1234, 5678, 9012, 3456 and 7890 give "1234-5678-9012-3456-7890".
            return tbProductLicenseEntry1.Text + "-" + tbLicenseEntry2.Text + "-" +
                tbLicenseEntry3.Text + "-" + tbLicenseEntry4.Text + "-" + tbLicenseEntry5.Text;
        }



    }
}
