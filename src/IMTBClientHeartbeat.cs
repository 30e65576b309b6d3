using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Not visible to COM clients.
    /// </summary>
    [Guid("E5202715-98DD-45AE-ADE4-28826E877274")]
    [ComVisible(false)]
    public interface IMTBClientHeartbeat
    {
        /// <summary>
        /// [deprecated] This event is raised by MTB Server periodically.
        /// It's recommended to use the ClienConnectionChange event of <see cref="IMTBConfiguration"/> instead.
        /// </summary>
        event MTBClientHeartbeatHandler MTBClientHeartbeat;
    }
}
