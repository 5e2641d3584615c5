using System;

namespace BribeRia.Ftp.Interface
{
    /// <summary>
    /// Exception for FTP transfer abort.
    /// </summary>
    public class FtpUserAbortException : Exception
    {
        /// <summary>
        /// The file that was being transferred when the abort occurred.
        /// </summary>
        private string m_fileName = string.Empty;

        /// <summary>
        /// The file name stays empty with this constructor, so Filename returns an empty string.
        /// </summary>
        public FtpUserAbortException(string message)
            : base(message)
        {
        }

        public FtpUserAbortException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Use this overload when the abort happened mid-transfer so the caller can report which
        /// file was affected.
        /// </summary>
        public FtpUserAbortException(string message, string fileName, Exception innerException)
            : base(message, innerException)
        {
            m_fileName = fileName;
        }

        /// <summary>
        /// Never null unless a caller passes null to the three-argument constructor.
        /// </summary>
        public string Filename { get { return m_fileName; } }
    }
}
