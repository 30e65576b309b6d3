/*
 * COM dispatch event interface that delivers ring buffer trigger mode changes for the Lambda DG
 * trigger under DispId 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520281F-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBLambdaDGTriggerEvents
    {
        [DispId(1)]
        void MTBRingBufferTriggerModeChangedEvent(MTBLambdaDGRingBufferTriggerMode triggerMode);
    };
}
