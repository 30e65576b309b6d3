/*
 * Callback signature passing the MTBExceptionCode reported with a loader suspension.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLoaderSuspendedOnErrorHandler(MTBExceptionCode error);
}
