// Stand-in for the product's FTP publisher module (BribeRia.Ftp.dll), which is another program of
// the product and is not rebuilt here. It keeps the managed site list and saves and loads it in a
// file; it opens no dialogs and reaches no server, so every transfer fails with an FtpException
// that names the file or folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BribeRia.Ftp.Interface;

namespace BribeRia.Ftp
{
    public class FtpManager : IFtp
    {
        public event StatusMessageDelegate OnStatusMessage;

        List<FtpSiteSettings> m_sites = new List<FtpSiteSettings>();
        bool m_verbose;

        /// <summary>
        /// The file the site list is kept in: BRIBERIA_FTP_SITES, else FtpSites.xml in the
        /// user's application data folder.
        /// </summary>
        static string SitesFile
        {
            get
            {
                return Environment.GetEnvironmentVariable("BRIBERIA_FTP_SITES") ?? Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BribeRia", "FtpSites.xml");
            }
        }

        void Status(string status)
        {
            if (OnStatusMessage != null)
                OnStatusMessage(true, status);
        }

        public void Load()
        {
            m_sites.Clear();
            if (File.Exists(SitesFile))
            {
                using (Stream stream = File.OpenRead(SitesFile))
                    m_sites.AddRange((List<FtpSiteSettings>)new XmlSerializer(typeof(List<FtpSiteSettings>)).Deserialize(stream));
            }
            m_sites.ForEach(site => site.Reset());
            Status("Loaded " + m_sites.Count + " sites");
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SitesFile));
            using (Stream stream = File.Create(SitesFile))
                new XmlSerializer(typeof(List<FtpSiteSettings>)).Serialize(stream, m_sites);
            m_sites.ForEach(site => site.Reset());
            Status("Saved " + m_sites.Count + " sites");
        }

        public void SiteLogonConfiguration(string startupPathDescriptor, string startupPathTooltip)
        {
            Status("Site logon configuration has no dialog in this stand-in");
        }

        /// <summary>
        /// The managed site of that name, or null when there is none.
        /// </summary>
        public FtpSiteSettings SiteSelection(string siteName, string startupPathDescriptor, string startupPathTooltip, string nullSiteSettings)
        {
            FtpSiteSettings site = m_sites.Find(s => s.SiteName == siteName);
            Status(site == null ? nullSiteSettings : "Selected " + siteName);
            return site;
        }

        public void SiteManagement(string startupPathDescriptor, string startupPathTooltip)
        {
            Status("Site management has no dialog in this stand-in");
        }

        public List<FtpSiteSettings> Sites
        {
            get { return m_sites; }
        }

        FtpException NoServer(string siteName, string fileName)
        {
            Status("No FTP server can be reached for " + siteName);
            return new FtpException("No FTP server can be reached for " + siteName, fileName, null);
        }

        public void Publish(string siteName, string localPathname)
        {
            throw NoServer(siteName, localPathname);
        }

        public void UploadFile(string siteName, string localPathname)
        {
            throw NoServer(siteName, localPathname);
        }

        public void UploadFile(string siteName, string localPathname, string uploadDirectory)
        {
            throw NoServer(siteName, localPathname);
        }

        public void MakeDirectory(string siteName, string path)
        {
            throw NoServer(siteName, path);
        }

        public bool CheckDirectoryExists(string siteName, string path)
        {
            throw NoServer(siteName, path);
        }

        public string BrowseDirectory(FtpSiteSettings ftpSiteSettings)
        {
            throw NoServer(ftpSiteSettings.SiteName, ftpSiteSettings.Path);
        }

        public void DownloadDirectory(string siteName, string localPath, bool recursive, string fileMask, bool resume)
        {
            throw NoServer(siteName, localPath);
        }

        public void UploadDirectory(string siteName, string localPath, bool recursive, string fileMask, bool resume)
        {
            throw NoServer(siteName, localPath);
        }

        public bool DoVerbose
        {
            set { m_verbose = value; }
        }
    }
}
