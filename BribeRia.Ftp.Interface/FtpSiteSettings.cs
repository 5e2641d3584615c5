/*
 * Holds the connection details for one FTP site (name, host, server type, port, start path,
 * credentials and the prompt choice) and tracks whether any of them changed. Every setter except
 * SerializedVersion raises one shared flag, but only when the new value differs from the stored
 * one. HasChanged reports the flag, and Reset clears it.
 */
namespace BribeRia.Ftp.Interface
{
    public class FtpSiteSettings
    {
        /// <summary>
        /// Not tied to the change flag, so updating only the version never makes HasChanged return
        /// true.
        /// </summary>
        private string m_serializedVersion = "1.0";
        public string SerializedVersion
        {
            get { return m_serializedVersion; }
            set { m_serializedVersion = value; }
        }

        private string m_siteName = string.Empty;
        public string SiteName
        {
            get { return m_siteName; }
            set
            {
                // String inequality compares values, so assigning the same name twice marks a
                // change only the first time.
                if (m_siteName != value)
                {
                    m_siteName = value;
                    m_settingsChanged = true;
                }
            }
        }
        
        public string Host
        {
            get { return m_host; }
            set
            {
                if (m_host != value)
                {
                    m_host = value;
                    m_settingsChanged = true;
                }
            }
        }
        private string m_host = string.Empty;

        public string ServerType
        {
            get { return m_serverType; }
            set
            {
                if (m_serverType != value)
                {
                    m_serverType = value;
                    m_settingsChanged = true;
                }
            }
        }

        private string m_serverType = "FTP";

        public int Port
        {
            get { return m_port; }
            set
            {
                if (m_port != value)
                {
                    m_port = value;
                    m_settingsChanged = true;
                }
            }
        }
        /// <summary>
        /// Defaults to 21, the standard FTP control port.
        /// </summary>
        private int m_port = 21;

        private string m_path = "/";
        public string Path
        {
            get { return m_path; }
            set
            {
                if (m_path != value)
                {
                    m_path = value;
                    m_settingsChanged = true;
                }
            }
        }

        private string m_username = string.Empty;
        public string Username
        {
            get { return m_username; }
            set
            {
                if (m_username != value)
                {
                    m_username = value;
                    m_settingsChanged = true;
                }
            }
        }

        private string m_password = string.Empty;
        public string Password
        {
            get { return m_password; }
            set
            {
                if (m_password != value)
                {
                    m_password = value;
                    m_settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Defaults to true; only the four-argument constructor turns it off.
        /// </summary>
        private bool m_alwaysPrompt = true;
        public bool AlwaysPrompt
        {
            get { return m_alwaysPrompt; }
            set
            {
                if (m_alwaysPrompt != value)
                {
                    m_alwaysPrompt = value;
                    m_settingsChanged = true;
                }
            }
        }


        public FtpSiteSettings()
        {
        }

        /// <summary>
        /// Assigns through the property setters, so a non-empty name or host leaves HasChanged true
        /// on the new object until Reset is called; passing two empty strings leaves it false.
        /// </summary>
        public FtpSiteSettings(string siteName, string host)
        {
            SiteName = siteName;
            Host = host;
        }
        /// <summary>
        /// Use this constructor if logging onto an FTP site is always going to use the same
        /// hard-coded userid and password.
        /// </summary>
        /// <param name="host">Name of ftp site.</param>
        /// <param name="username">Userid.</param>
        /// <param name="password">Password.</param>
        public FtpSiteSettings(string siteName, string host, string username, string password)
        {
            this.SiteName = siteName;
            Host = host;
            Username = username;
            Password = password;
            // Written to the field instead of AlwaysPrompt, so this step alone does not set the
            // change flag, although the setter calls above it may have.
            m_alwaysPrompt = false;
        }

        /// <summary>
        /// Shared by all change-tracking setters; it starts false and only Reset clears it.
        /// </summary>
        private bool m_settingsChanged = false;

        public bool HasChanged()
        {
            return m_settingsChanged;
        }

        /// <summary>
        /// Clears only the flag and keeps every stored setting, so a later HasChanged reports only
        /// edits made after this call.
        /// </summary>
        public void Reset()
        {
            m_settingsChanged = false;
        }

    }
}
