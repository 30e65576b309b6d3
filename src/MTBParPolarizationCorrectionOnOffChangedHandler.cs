/*
 * Callback signature receiving the new on or off state of polarization correction.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBParPolarizationCorrectionOnOffChangedHandler(MTBOnOff onOff);
}
