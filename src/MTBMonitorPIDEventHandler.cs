/*
 * Callback signature passing a single PIDNumber as a short.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMonitorPIDEventHandler(short PIDNumber);
}
