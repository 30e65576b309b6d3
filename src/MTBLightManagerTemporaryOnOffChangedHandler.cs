/*
 * Delegate type for callbacks that receive a new MTBOnOff value; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLightManagerTemporaryOnOffChangedHandler(MTBOnOff onOff);
}
