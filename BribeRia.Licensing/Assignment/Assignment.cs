using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BribeRia.Licensing.Assignment
{

	/// <summary>
	/// This class provides interface for the assignment part of the license key.
	/// </summary>
	public class Assignment
	{
		// Wrap the functions in this DLL.
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#1", CharSet=CharSet.Unicode)] 
		private static extern int ASGetAssigneeInfo( 
			string sApplication,	// get assignment for this application
			string sProductVersion,	// passed by the application
			StringBuilder buf, // buffer to copy the description to, in Unicode, 
			int nMaxCount);	// max chars to write to buffer
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#2", CharSet=CharSet.Unicode)] 
		private static extern bool ASAssignToAssignee 
			( 
			string szLicense,		// assignment license string
			string sApplication,	// assign this application
			string sProductVersion	// passed by the application
			);
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#3", CharSet=CharSet.Unicode)] 
		private static extern LicenseType ASGetAssignmentType
			( 
			string sApplication,	// get assignment for this application
			string sProductVersion	// passed by the application
			);
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#4", CharSet=CharSet.Unicode)] 
		private static extern void ASRemoveAssignment
			( 
			string sApplication,	// remove assignment for this application
			string sProductVersion	// passed by the application
			);
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#5", CharSet=CharSet.Unicode)] 
		private static extern int ASGetLowestSupportedVersion
			( 
			string sApplication,	// get assignment for this application
			string sProductVersion	// passed by the application
			);
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#6", CharSet=CharSet.Unicode)] 
		private static extern int ASGetDaysToExpiry
			( 
			string sApplication,	// get the expiry for this application
			string sProductVersion	// passed by the application
			);
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#7", CharSet=CharSet.Unicode)] 
		private static extern int ASGetRegistrationCode( 
			string sApplication,	// get the registration code for this application
			string sProductVersion,	// passed by the application
			StringBuilder buf, // buffer to copy the code to, in Unicode, 
			int nMaxCount);	// max chars to write to buffer
		[DllImport("BribeRia.Licasgn32.dll", EntryPoint="#8", CharSet=CharSet.Unicode)] 
		private static extern bool ASCheckLicense
			( 
			string szLicense,		// licence key string
			string sApplication,	// check the key for this application
			string sProductVersion	// passed by the application
			);

		/// <summary>
		/// Constructor.
		/// </summary>
		public Assignment()
		{
		}

		/// <summary>
		/// Returns the assignee information.
		/// </summary>
		public string GetAssigneeInfo(string sApplication, string sProductVersion)
		{
			try
			{
				// A null buffer with a count of 0 asks only for the length of the description; -1
				// means it cannot be read.
				int nLen = ASGetAssigneeInfo(sApplication, sProductVersion, null, 0);
				if (nLen != -1)
				{
					// Capacity nLen with a maximum of nLen+1 keeps the buffer no larger than the
					// count handed to the native call.
					StringBuilder buf = new StringBuilder(nLen, nLen+1);
				
					// The second call passes nLen+1 so the native side has room for the
					// terminator; only a return of 0 counts as success, and any other result falls
					// through to the empty string.
					if (ASGetAssigneeInfo(sApplication, sProductVersion, buf, nLen+1) == 0)
						return buf.ToString();
				}
			}
			catch(Exception)
			{
			}

			return String.Empty;
		}

		public bool AssignToAssignee(string szLicense, string sApplication, string sProductVersion)
		{
			try
			{
				return ASAssignToAssignee(szLicense, sApplication, sProductVersion);
			}
			catch(Exception)
			{
			}

			// Any exception from the native call reports the assignment as failed.
			return false;
		}

		/// <summary>
		/// Assigns the licence through the same native entry as AssignToAssignee.
		/// </summary>
		public bool B2(string szLicense, string sApplication, string sProductVersion)
		{
			return AssignToAssignee(szLicense, sApplication, sProductVersion);
		}

		public string GetAssignmentType(string sApplication, string sProductVersion, ref bool bAssigned)
		{
			// Cleared first so every failure path, including an unknown type or an exception,
			// reports not assigned.
			bAssigned = false;

			try
			{
				LicenseType lt = ASGetAssignmentType(sApplication, sProductVersion);

				// Only the bits under LicenseMask pick the edition; other bits in the returned
				// value are ignored.
				switch(lt & LicenseType.LicenseMask)
				{
					case LicenseType.Personal:
						bAssigned = true;
						return "Personal Edition";

					case LicenseType.Admin:
						bAssigned = true;
						return "Traceability Edition";

					// An evaluation licence names an edition but leaves bAssigned false.
					case LicenseType.Evaluation:
						return "Evaluation";

					case LicenseType.PersonalNoteMaker:
						bAssigned = true;
						return "Personal Note Maker Edition";

					case LicenseType.Professional:
						bAssigned = true;
						return "Professional Edition";

					case LicenseType.NoteMaker:
						bAssigned = true;
						return "Note Maker Edition";

					case LicenseType.Developer:
						bAssigned = true;
						return "Developer Edition";
				}
			}
			catch(Exception)
			{
			}

			// Reached for any masked value not listed above as well as for a failed call.
			return "Invalid";
		}

		public void RemoveAssignment(string sApplication, string sProductVersion)
		{
			try
			{
				ASRemoveAssignment(sApplication, sProductVersion);
			}
			catch(Exception)
			{
			}
		}

		public int GetLowestSupportedVersion(string sApplication, string sProductVersion)
		{
			try
			{
				return ASGetLowestSupportedVersion(sApplication, sProductVersion);
			}
			catch(Exception)
			{
			}

			// -1 is the failure value, for example when the library cannot be loaded.
			return -1;
		}

		/// <summary>
		/// Returns the expiry as a day count from 1 January 2000; -1 means there is none.
		/// </summary>
		public int GetDaysToExpity(string sApplication, string sProductVersion)
		{
			try
			{
				return ASGetDaysToExpiry(sApplication, sProductVersion);
			}
			catch(Exception)
			{
			}

			return -1;
		}

		/// <summary>
		/// Returns the registration code, four hyphen-separated parts of five characters.
		/// </summary>
		public string GetRegistrationCode(string sApplication, string sProductVersion)
		{
			try
			{
				// 0 is success, as for ASGetAssigneeInfo.
				StringBuilder buf = new StringBuilder(64);
				if (ASGetRegistrationCode(sApplication, sProductVersion, buf, buf.Capacity) == 0)
					return buf.ToString();
			}
			catch(Exception)
			{
			}

			return String.Empty;
		}

		/// <summary>
		/// Returns whether the library judges the licence key valid for the application.
		/// </summary>
		public bool CheckLicense(string szLicense, string sApplication, string sProductVersion)
		{
			try
			{
				return ASCheckLicense(szLicense, sApplication, sProductVersion);
			}
			catch(Exception)
			{
			}

			return false;
		}

	} // class Assignment

} // namespace BribeRia.Licensing.Assignment
