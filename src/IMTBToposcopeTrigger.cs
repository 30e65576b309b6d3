/*
 * Toposcope trigger component that reads its current trigger mode and sets it with or without a
 * client ID, and declares an event for mode changes.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202857-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBToposcopeTrigger : IMTBComponent, IMTBBase, IMTBIdent
    {
        bool SetMode(MTBToposcopeTriggerMode mode);
        bool SetMode(string clientID, MTBToposcopeTriggerMode mode);
        MTBToposcopeTriggerMode TriggerMode { get; }
        event MTBToposcopeTriggerModeChangedHandler MTBToposcopeTriggerModeChangedEvent;
    }
}
