/*
 * Lists the license states that LicenseTermsControl switches on, from Invalid (0) through
 * Evaluation (5).
 */
using BribeRia.Licensing.Assignment;
using Microsoft.Win32;
using System.Windows.Forms;


namespace BribeRia.Licensing
{
    /// <summary>
    /// LicenseStatus
    /// </summary>
    public enum LicenseStatus
    {
        Invalid = 0,
        Expired = 1,
        TermExpiring = 2,
        InTerm = 3,
        Reader = 4,
        Evaluation = 5
    }

}
