/*
 * Dispatch event interface that delivers the new trigger mode to COM sinks under DispId 1.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027BF-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBTriggerEvents
    {
        [DispId(1)]
        void MTBTriggerModeChangedEvent(MTBTriggerMode triggerMode);
    }
}
