/*
 * Callback signature reporting whether sleep mode prevention is now requested.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBPreventSleepModeChangedHandler(bool preventSleepMode);
}
