using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// This enumeration defines the Monitor Types.
    /// </summary>
    [Guid("E5202849-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBMonitorMessageTypes
    {
        /// <summary>No messages will be monitored.</summary>
        None = 0,

        /// <summary>Monitors the messages transfered on the can bus.</summary>
        CanServerMessages = 1,

        /// <summary>Monitors the remoting messages.</summary>
        RemotingMessages = 2,

        /// <summary>Monitors the other MTBServer messages.</summary>
        MTBServerMessages = 4
    }
}
