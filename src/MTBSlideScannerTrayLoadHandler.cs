/*
 * Callback signature reporting a load result for a given slot number.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSlideScannerTrayLoadHandler(bool loaded, short slotNumber);
}
