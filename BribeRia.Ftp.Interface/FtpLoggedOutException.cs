using System;

namespace BribeRia.Ftp.Interface
{
    /// <summary>
    /// Thrown when an FTP operation finds the session no longer logged on; it carries only a
    /// message.
    /// </summary>
    public class FtpLoggedOutException : Exception
    {
        /// <summary>
        /// FtpLoggedOutException constructor definitions
        /// </summary>
        /// <param name="message">Description of the exception.</param>
        public FtpLoggedOutException(string message)
            : base(message)
        {
        }

    }
}
