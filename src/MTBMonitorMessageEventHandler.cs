/*
 * Callback signature passing one monitored message split into port, time, type, addresses, command
 * numbers, sPID and data.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMonitorMessageEventHandler(object MonMode, short PortNbr, string stTime, object MsgType, short DestAddr, short SourceAddr, short CmdClass, short CmdNbr, short CmdSubNbr, short sPID, object vData);
}
