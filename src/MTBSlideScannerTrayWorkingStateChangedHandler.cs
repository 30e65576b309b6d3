/*
 * Callback signature receiving the slide scanner tray's new working state.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSlideScannerTrayWorkingStateChangedHandler(MTBSlideScannerTrayWorkingState workingState);
}
