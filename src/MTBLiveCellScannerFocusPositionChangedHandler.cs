/*
 * Callback signature carrying the live cell scanner's new focus position; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerFocusPositionChangedHandler(MTBLiveCellScannerFocusPosition position);
}
