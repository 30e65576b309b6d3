/*
 * Dispatch event interface through which COM sinks receive the new toposcope trigger mode under
 * DispId 1.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202859-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBToposcopeTriggerEvents
    {
        [DispId(1)]
        void MTBToposcopeTriggerModeChangedEvent(MTBToposcopeTriggerMode triggerMode);
    }
}
