/*
 * Callback signature reporting whether monitoring is now enabled; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMonitorEnabledHandler(bool enabled);
}
