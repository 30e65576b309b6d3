/*
 * Callback signature passing the port's new depth of field as a double.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBPortDepthOfFieldChangedHandler(double depthOfField);
}
