/*
 * Callback signature receiving the new combined trigger mode; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBTriggerModeChangedHandler(MTBTriggerMode triggerMode);
}
