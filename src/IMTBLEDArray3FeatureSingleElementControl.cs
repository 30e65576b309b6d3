/*
 * Declares the per-element control feature of the newer LED array. A settings handler of the
 * requested type is obtained through GetElementSettingsHandler, and RealizeSettings is then called
 * with MTBCmdSetModes and an optional timeout. Changes are reported as the handler itself, also
 * through a dispatch interface under DispId 1.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IMTBLEDArray3FeatureSingleElementControl : IMTBLEDArray3Feature, IMTBIdentElement
    {
        T GetElementSettingsHandler<T>() where T : IMTBLEDArrayElementSettingsHandler;
        bool RealizeSettings(MTBCmdSetModes mode);
        bool RealizeSettings(MTBCmdSetModes mode, int timeout);
        event MTBLEDArray3ElementSettingsChangedHandler MTBLEDArrayElementSettingsChangedEvent;
    }

    [Guid("E52028CE-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBLEDArray3FeatureSingleElementControlEvents
    {
        [DispId(1)]
        void MTBLEDArrayElementSettingsChangedEvent(IMTBLEDArrayElementSettingsHandler settings);
    }
}
