/*
 * Callback signature passing the port's new total magnification as a double.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBPortTotalMagnificationChangedHandler(double magnification);
}
