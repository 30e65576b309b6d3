/*
 * Callback for a received CAN message, carrying its type, destination and source addresses,
 * command class, command numbers, PID and data.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBCanSrvReceivedCANMessageEventHandler(Object MsgType, short DestAddr, short SourceAddr, short CmdClass, short CmdNbr, short CmdSubNbr, short PID, Object vData);
}
