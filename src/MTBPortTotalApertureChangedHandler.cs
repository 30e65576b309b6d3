/*
 * Callback signature passing the port's new total aperture as a double.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBPortTotalApertureChangedHandler(double aperture);
}
