/*
 * COM dispatch event interface for lamp changes: the 3200K, power and remote events report
 * MTBOnOff values, while the active-lamp event reports a plain bool.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E5202729-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBLampEvents
  {
    [DispId(1)]
    void MTB3200KChangedEvent(MTBOnOff onOff);

    [DispId(2)]
    void MTBOnOffChangedEvent(MTBOnOff onOff);

    [DispId(3)]
    void MTBRemoteChangedEvent(MTBOnOff onOff);

    [DispId(4)]
    void MTBActiveChangedEvent(bool active);
  };
}
