/*
 * Heartbeat callback in which the handler returns its client ID through the out parameter.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBClientHeartbeatHandler(out string clientID);
}
