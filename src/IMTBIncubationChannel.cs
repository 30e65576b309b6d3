/*
 * Declares an incubation channel that adds on/off switching on top of a sensor, plus events for
 * on/off and name changes. SetOnOff overloads add an optional leading clientID and an optional
 * trailing timeout. GetOnOff returns the same MTBOnOff type that MTBOnOffChangedEvent carries, and
 * the events interface exposes both callbacks under DispIds 1 and 2.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E520278D-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBIncubationChannel : IMTBIncubationSensor
    {
        bool SetOnOff(MTBOnOff onOff, MTBCmdSetModes mode, int timeout);
        bool SetOnOff(MTBOnOff onOff, MTBCmdSetModes mode);
        bool SetOnOff(string clientID, MTBOnOff onOff, MTBCmdSetModes mode, int timeout);
        bool SetOnOff(string clientID, MTBOnOff onOff, MTBCmdSetModes mode);
        MTBOnOff GetOnOff();
        event MTBIncubationChannelOnOffChangedHandler MTBOnOffChangedEvent;
        event MTBIncubationChannelNameChangedHandler MTBNameChangedEvent;
    }

    [Guid("E5202794-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBIncubationChannelEvents
    {
        [DispId(1)]
        void MTBOnOffChangedEvent(MTBOnOff onOff);
        [DispId(2)]
        void MTBNameChangedEvent(string name);
    }
}
