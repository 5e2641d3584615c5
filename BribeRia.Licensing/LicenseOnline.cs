using System;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BribeRia.Licensing
{
	/// <summary>
	/// The offline registration window with the product key obtained from the licence server.
	/// </summary>
	public class LicenseOnline : LicenseOffline
	{
		/// <summary>
		/// Construct an instance of this form
		/// </summary>
		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		public LicenseOnline( string sApplication, string sProductVersion )
			: base( sApplication, sProductVersion )
		{
			this.Text = "Register Online";
			productKeyControl.OnlineSubmit += new ProductKeyControl.OnlineSubmitDelegate( productKeyControl_OnlineSubmit );
			productKeyControl.OnlineSubmission( NetworkInterface.GetIsNetworkAvailable() );
		}

		/// <summary>
		/// Sends the registration code to the licence server named by the LicenceServerUrl setting
		/// of BribeRia.Licensing.exe.config, and returns the licence it answers.
		/// </summary>
		private string productKeyControl_OnlineSubmit()
		{
			try
			{
				Configuration config = ConfigurationManager.OpenExeConfiguration( typeof(LicenseOnline).Assembly.Location );
				using( WebClient client = new WebClient() )
				{
					return client.UploadString( config.AppSettings.Settings["LicenceServerUrl"].Value, registrationCodeControl.RegistrationCode );
				}
			}
			catch( Exception )
			{
			}

			MessageBox.Show( "The licence server did not grant a Product Key.\n " +
				"Please try again later, or register offline.",
				"BribeRia Licensing",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning );
			return String.Empty;
		}
	}
}
