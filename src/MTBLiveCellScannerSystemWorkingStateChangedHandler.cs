/*
 * Callback signature receiving the live cell scanner system's new working state.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerSystemWorkingStateChangedHandler(MTBLiveCellScannerSystemWorkingState workingState);
}
