/*
 * Callback signature receiving the new on or off state of parfocal correction.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBParfocalCorrectionChangedHandler(MTBOnOff onOff);
}
