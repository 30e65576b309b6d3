/*
 * Declares a circulator channel that is both a temperature channel and an on/off channel. It adds
 * read-only status and error strings, each with a matching change event. The dispatch interface
 * below delivers both as plain strings under DispIds 1 and 2.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E52027AB-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBIncubationCirculatorChannel : IMTBIncubationTemperatureChannel, IMTBIncubationChannel
    {
        string Status { get; }
        string Error { get; }
        event MTBIncubationCirculatorStatusChangedHandler MTBStatusChangedEvent;
        event MTBIncubationCirculatorErrorChangedHandler MTBErrorChangedEvent;
    }

    [Guid("E52027AC-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBIncubationCirculatorChannelEvents
    {
        [DispId(1)]
        void MTBStatusChangedEvent(string status);
        [DispId(2)]
        void MTBErrorChangedEvent(string error);
    }
}
