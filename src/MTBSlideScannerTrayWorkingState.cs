/*
 * Tray scan progress states from NotScanned at 0 through Error at 3 and NotAvailable at 4.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027FD-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSlideScannerTrayWorkingState
    {
        NotScanned = 0,
        Prescanned = 1,
        Scanned = 2,
        Error = 3,
        NotAvailable = 4
    }
}
