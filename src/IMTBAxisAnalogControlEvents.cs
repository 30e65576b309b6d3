/*
 * Declares the IDispatch sink for analog control changes: dispatch id 1 reports the new on/off
 * state and dispatch id 2 reports the new scale value.
 */
using System;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520287E-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBAxisAnalogControlEvents
    {
        [DispId(1)]
        void MTBAxisAnalogControlOnOffChangedEvent(MTBOnOff onOff);

        [DispId(2)]
        void MTBAxisAnalogControlScaleChangedEvent(double scale);
    }
}
