/*
 * Callback that ends an autofocus cycle with the result, signal quality, a focus-position
 * Hashtable, an additional position and an error code.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBAutoFocusCycleFinishedHandler(MTBAutoFocusResultType result, byte signalQuality, Hashtable focusPositions, double additionalFocusPosition, MTBExceptionCode errorCode);
}
