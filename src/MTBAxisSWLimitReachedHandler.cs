/*
 * Callback reporting that a software limit was reached or left, given by state and limit.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBAxisSWLimitReachedHandler(bool state, MTBLimits limit);
}
