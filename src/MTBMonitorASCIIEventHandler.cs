/*
 * Callback signature passing monitor mode, port number, error state and text.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMonitorASCIIEventHandler(object MonMode, short PortNbr, object ErrorStateNbr, string stText);
}
