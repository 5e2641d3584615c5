using System;

namespace BribeRia.Ftp.Interface
{
    /// <summary>
    /// Exception for FTP publishing.
    /// </summary>
    public class FtpException : Exception
    {
        /// <summary>
        /// The file that was being transferred when the abort occurred.
        /// </summary>
        private string m_fileName = string.Empty;

        /// <summary>
        /// The file name stays empty with this constructor, so Filename returns an empty string.
        /// </summary>
        public FtpException(string message)
            : base(message)
        {
        }

        public FtpException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Records the file being transferred when the failure occurred.
        /// </summary>
        public FtpException(string message, string fileName, Exception innerException)
            : base(message, innerException)
        {
            m_fileName = fileName;
        }

        /// <summary>
        /// Empty unless the three-argument constructor supplied a name.
        /// </summary>
        public string Filename { get { return m_fileName; } }
    }
}
