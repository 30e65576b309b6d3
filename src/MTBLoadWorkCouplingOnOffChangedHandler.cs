/*
 * Callback signature receiving the new on or off state of load-work coupling.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLoadWorkCouplingOnOffChangedHandler(MTBOnOff onOff);
}
