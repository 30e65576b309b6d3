/*
 * Callback signature passing a slot number with that slot's new LED state.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSlideScannerSlotLEDStateChangedHandler(short slotNumber, MTBSlideScannerSlotLEDState slotState);
}
