/*
 * Callback signature passing an array of component ID strings after a root configuration change.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBRootConfigChangedHandler(string[] componentIDs);
}
