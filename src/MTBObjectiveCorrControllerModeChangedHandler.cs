/*
 * Callback signature passing the correction controller's new mode as a string ID.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveCorrControllerModeChangedHandler(string modeID);
}
