/*
 * Callback signature passing health status as an XML string.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSensorLoggingEventHandler(string healthStatusXml);
}
