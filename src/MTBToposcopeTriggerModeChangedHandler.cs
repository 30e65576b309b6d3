/*
 * Callback signature receiving the toposcope's new trigger mode; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBToposcopeTriggerModeChangedHandler(MTBToposcopeTriggerMode mode);
}
