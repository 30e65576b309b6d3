/*
 * Callback signature passing the port's new total field of view as a double.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBPortTotalFieldOfViewChangedHandler(double fieldOfView);
}
