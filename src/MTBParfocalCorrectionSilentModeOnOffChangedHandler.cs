/*
 * Callback signature receiving the parfocal correction silent mode's new on or off state.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBParfocalCorrectionSilentModeOnOffChangedHandler(MTBOnOff onOff);
}
