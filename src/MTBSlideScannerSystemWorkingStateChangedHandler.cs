/*
 * Callback signature receiving the slide scanner system's new working state.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSlideScannerSystemWorkingStateChangedHandler(MTBSlideScannerSystemWorkingState workingState);
}
