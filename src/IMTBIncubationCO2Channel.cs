/*
 * Extends the incubation channel contract with a read-only CO2 saturation value and its change
 * event. COM clients receive that event through the dispatch interface below under DispId 1.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E5202791-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBIncubationCO2Channel : IMTBIncubationChannel
    {
        MTBSaturationType Saturation { get; }
        event MTBIncubationCO2SaturationChangedHandler MTBSaturationChangedEvent;
    }

    [Guid("E5202795-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBIncubationCO2ChannelEvents
    {
        [DispId(1)]
        void MTBSaturationChangedEvent(MTBSaturationType saturationType);
    }
}
