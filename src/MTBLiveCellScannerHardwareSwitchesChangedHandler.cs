/*
 * Callback signature receiving the combined hardware switch flags after a change; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerHardwareSwitchesChangedHandler(MTBLiveCellScannerHardwareSwitches switches);
}
