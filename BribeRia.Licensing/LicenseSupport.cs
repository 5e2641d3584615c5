using System;
using System.IO;
using Microsoft.Win32;

namespace BribeRia.Licensing
{
	/// <summary>
	/// Reads the licence of one application version: its status from the licence library and its
	/// key from the application's App Paths key.
	/// </summary>
	public class LicenseSupport
	{
		#region Members
		Assignment.Assignment assignment = new Assignment.Assignment();
		string m_sApplication;
		string m_sProductVersion;
		string m_license = String.Empty;
		string m_licenseType = String.Empty;
		DateTime m_expiryDate = DateTime.Now;
		LicenseStatus m_licenseStatus = LicenseStatus.Invalid;
		#endregion

		/// <summary>
		/// Construct and read the licence.
		/// </summary>
		/// <param name="sApplication">the resource name of the application that is using this licensing.</param>
		/// <param name="sProductVersion">the version number for the application.</param>
		public LicenseSupport( string sApplication, string sProductVersion )
		{
			m_sApplication = sApplication;
			m_sProductVersion = sProductVersion;
			Update();
		}

		/// <summary>
		/// The application's App Paths key, where the installer writes "Path".
		/// </summary>
		private string AppPathsKey
		{
			get { return "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\BribeRia." + m_sApplication + ".exe\\" + m_sProductVersion; }
		}

		/// <summary>
		/// Read the licence again: its key, type, expiry and status.
		/// </summary>
		public void Update()
		{
			m_license = String.Empty;
			RegistryKey regKey = Registry.LocalMachine.OpenSubKey( AppPathsKey );
			if( regKey != null )
			{
				m_license = (string) regKey.GetValue( "LicenseKey", String.Empty );
				regKey.Close();
			}

			bool bAssigned = false;
			m_licenseType = assignment.GetAssignmentType( m_sApplication, m_sProductVersion, ref bAssigned );
			if( m_licenseType == "Invalid" )
			{
				m_licenseStatus = LicenseStatus.Invalid;
				return;
			}

			// The expiry is a day count from 1 January 2000; -1 means there is none, and the
			// status then comes from the type alone.
			int daysToExp = assignment.GetDaysToExpity( m_sApplication, m_sProductVersion );
			if( daysToExp == -1 )
			{
				m_licenseStatus = ( m_licenseType == "Evaluation" ) ? LicenseStatus.Reader : LicenseStatus.Expired;
				return;
			}
			m_expiryDate = new DateTime( 2000, 1, 1 ).AddDays( daysToExp );
			if( m_expiryDate.Subtract( DateTime.Now ).Days > 30 )
				m_licenseStatus = LicenseStatus.InTerm;
			else
				m_licenseStatus = bAssigned ? LicenseStatus.TermExpiring : LicenseStatus.Evaluation;
		}

		public LicenseStatus LicenseStatus
		{
			get { return m_licenseStatus; }
		}

		/// <summary>
		/// The edition name, or "Invalid".
		/// </summary>
		public string LicenseType
		{
			get { return m_licenseType; }
		}

		public DateTime ExpiryDate
		{
			get { return m_expiryDate; }
		}

		/// <summary>
		/// The stored licence key; String.Empty when there is none.
		/// </summary>
		public string License
		{
			get { return m_license; }
		}

		public string RegistrationCode
		{
			get { return assignment.GetRegistrationCode( m_sApplication, m_sProductVersion ); }
		}

		/// <summary>
		/// Whether the licence library accepts the key for this application version.
		/// </summary>
		public bool LicenseCheck( string sLicenseKey )
		{
			return assignment.CheckLicense( sLicenseKey, m_sApplication, m_sProductVersion );
		}

		public void SetLicenseKeyToRegistry( string sLicenseKey )
		{
			RegistryKey regKey = Registry.LocalMachine.CreateSubKey( AppPathsKey );
			regKey.SetValue( "LicenseKey", sLicenseKey );
			regKey.Close();
			m_license = sLicenseKey;
		}

		/// <summary>
		/// The licence notice in the folder that the App Paths "Path" value names (with its
		/// trailing separator); null when the key or the file is missing. One notice covers every
		/// edition, so showEditionLicense finds the same file.
		/// </summary>
		public string GetLicenseAgreementPathName( bool showEditionLicense )
		{
			RegistryKey regKey = Registry.LocalMachine.OpenSubKey( AppPathsKey );
			if( regKey == null )
				return null;
			string pathName = (string) regKey.GetValue( "Path" ) + "BribeRia Licencing Notice.rtf";
			regKey.Close();
			return File.Exists( pathName ) ? pathName : null;
		}
	}
}
