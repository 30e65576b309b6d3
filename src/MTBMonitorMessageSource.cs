using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// This enumeration defines the MessageSource.
    /// </summary>
    [Guid("E52027BC-98DD-45AE-ADE4-28826E877274"), ComVisible(false)]
    public enum MTBMonitorMessageSource
    {
        /// <summary>
        /// Messages which were transfered from the MTB server application 
        /// to an MTB client application.
        /// </summary>
        MTBServer = 0,

        /// <summary>
        /// Messages which were transfered from a MTB client application
        /// to the MTB server application..
        /// </summary>
        MTBClient = 1,

        /// <summary>
        /// Internal messages inside the MTBMonitor application.
        /// </summary>
        MTBMonitor = 2
    }
}
