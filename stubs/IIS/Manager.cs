// Stand-in for the product's IIS configurator module (BribeRia.IIS.dll), which is another program
// of the product and is not rebuilt here. It keeps the site it is given and configures nothing.
using System.Collections;
using BribeRia.IIS.Interface;

namespace BribeRia.IIS
{
    public class Manager : IIIS7
    {
        string m_serverComment;
        string m_server;
        Hashtable m_vdppLookup;

        /// <summary>
        /// Keeps the site; true when a server and its virtual directory lookup are given.
        /// </summary>
        public bool Initialise(string serverComment, string server, Hashtable vdppLookup)
        {
            m_serverComment = serverComment;
            m_server = server;
            m_vdppLookup = vdppLookup;
            return !string.IsNullOrEmpty(server) && vdppLookup != null;
        }
    }
}
