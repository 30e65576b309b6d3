/*
 * Callback signature passing the controller's new working distance as a double.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveCorrControllerWorkingDistanceChangedHandler(double workingDistance);
}
