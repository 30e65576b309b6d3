/*
 * Callback signature passing raw monitored data with its mode, port and time string.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMonitorRawDataEventHandler(object MonMode, short PortNbr, string stTime, object vData);
}
