/*
 * Callback signature reporting which live cell scanner tray type is now present.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerTrayChangedHandler(MTBLiveCellScannerTrayType type);
}
