/*
 * Callback signature receiving the new on or off state of focus correction.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveCorrFocusCorrectionChangedHandler(MTBOnOff onOff);
}
