/*
 * Callback signature receiving the new on or off state of parcentral correction.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBParcentralCorrectionOnOffChangedHandler(MTBOnOff onOff);
}
