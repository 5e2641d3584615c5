using System;
using System.Collections.Generic;

namespace BribeRia.Ftp.Interface
{
    /// <summary>
    /// Creates the FTP implementation at run time so callers depend only on this interface
    /// assembly.
    /// </summary>
    public class QueryInterface
    {
        private IFtp m_IFtp = null;
        public IFtp GetInterface()
        {
            // The implementation assembly is found beside this one, whatever the current directory.
            System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(typeof(QueryInterface).Assembly.Location), "BribeRia.Ftp.dll"));
            // GetType returns null if the type name does not match exactly, and CreateInstance
            // then throws ArgumentNullException.
            Type t = asm.GetType("BribeRia.Ftp.FtpManager");
            // The "as" cast yields null rather than throwing when the created type does not
            // implement IFtp.
            m_IFtp = Activator.CreateInstance(t) as IFtp;
            // Each call loads and creates a new instance; the stored field is only overwritten.
            return m_IFtp;
        }
    }

    /// <summary>
    /// The show flag tells the listener whether to display or clear the status text.
    /// </summary>
    public delegate void StatusMessageDelegate(bool show, string status);

    public interface IFtp
    {
        /// <summary>
        /// Allow visible notification of status changes to the calling program.
        /// </summary>
        event StatusMessageDelegate OnStatusMessage;

        /// <summary>
        /// Load saved settings for site menu management and publishing.
        /// </summary>
        void Load();

        /// <summary>
        /// Save site management and publishing settings..
        /// </summary>
        void Save();

        /// <summary>
        /// Present a dialogue for setting up logon parameters for sites in the site manager list.
        /// </summary>
        /// <param name="startupPathDescriptor">Description of the type of the startup path (used in the UI).</param>
        /// <param name="startupPathTooltip">A tooltip helping to describe the startup path expected.</param>
        void SiteLogonConfiguration(string startupPathDescriptor, string startupPathTooltip);

        /// <summary>
        /// Returns the settings chosen for siteName; nullSiteSettings is passed through to the
        /// implementation unchanged.
        /// </summary>
        FtpSiteSettings SiteSelection(string siteName, string startupPathDescriptor, string startupPathTooltip, string nullSiteSettings);

        void SiteManagement(string startupPathDescriptor, string startupPathTooltip);

        /// <summary>
        /// Exposes the managed site list; the property has no setter, but the returned list itself
        /// can still be modified.
        /// </summary>
        List<FtpSiteSettings> Sites { get;  }

        /// <summary>
        /// Publish a local directory (including subdirectories and their contents) to an FTP server.
        /// </summary>
        /// <param name="siteName">Name of the managed site.</param>
        /// <param name="localPathname">Local path for files to be published to sitename.</param>
        void Publish(string siteName, string localPathname);

        /// <summary>
        /// Upload a file to FTP site's startup path.
        /// </summary>
        /// <param name="siteName">Name of the managed site.</param>
        /// <param name="localPathname">Local path of file to be uploaded.</param>
        void UploadFile(string siteName, string localPathname);

        /// <summary>
        /// Upload a file to FTP site.
        /// </summary>
        /// <param name="siteName">Name of the managed site.</param>
        /// <param name="localPathname">Local path of file to be uploaded.</param>
        void UploadFile(string siteName, string localPathname, string uploadDirectory);

        /// <summary>
        /// Create a directory on the ftp server.
        /// </summary>
        /// <param name="siteName">Name of the managed site.</param>
        /// <param name="path">Path of directory to be created.</param>
        void MakeDirectory(string siteName, string path);

        /// <summary>
        /// Check the existance of a directory on the ftp server.
        /// </summary>
        /// <param name="siteName">Name of the managed site.</param>
        /// <param name="path">Path of directory to be checked.</param>
        bool CheckDirectoryExists(string siteName, string path);

        // Explore a directory on the site.
        string BrowseDirectory(FtpSiteSettings ftpSiteSettings);

        /// <summary>
        /// fileMask filters which files are transferred, and resume asks the implementation to
        /// continue partial transfers.
        /// </summary>
        void DownloadDirectory(string siteName, string localPath, bool recursive, string fileMask, bool resume);

        void UploadDirectory(string siteName, string localPath, bool recursive, string fileMask, bool resume);

        /// <summary>
        /// Write-only switch for extra status output.
        /// </summary>
        bool DoVerbose { set; }
    }
}
