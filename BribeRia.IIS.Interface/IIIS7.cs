/*
 * Declares one initialisation call taking two strings and a Hashtable lookup.
 */
using System.Collections;

namespace BribeRia.IIS.Interface
{
    public interface IIIS7
    {
        bool Initialise(string serverComment, string server, Hashtable vdppLookup);
    }
}
