/*
 * Callback signature passing a monitored message's properties as an IDictionary.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMonitorMessageHandler(IDictionary messageProperties);
}
