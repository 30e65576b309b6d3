/*
 * Callback signature passing a single server log message string.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBServerLoggerEventHandler(string logMessage);
}
