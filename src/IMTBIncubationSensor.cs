/*
 * Declares the base incubation sensor contract, built on IMTBContinual, which only adds an
 * availability flag and its change event. The dispatch interface delivers that flag as a bool
 * under DispId 1.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E520278C-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBIncubationSensor : IMTBContinual
    {
        bool SensorIsAvailable { get; }
        event MTBIncubationSensorAvailableChangedHandler MTBSensorAvailableChangedEvent;
    }

    [Guid("E5202793-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBIncubationSensorEvents
    {
        [DispId(1)]
        void MTBSensorAvailableChangedEvent(bool available);
    }
}
