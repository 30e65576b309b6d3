/*
 * Callback signature receiving a script's new running state; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBScriptRunningStateChangedHandler(MTBScriptRunningState runningState);
}
