/*
 * COM dispatch event interface for laser line changes, reporting whether the line can be switched
 * on and its new output channel number.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027D5-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBLaserLineEvents
  {
    [DispId(1)]
    void MTBCanSwitchOnChangedEvent(bool canSwitchOn);

    [DispId(2)]
    void MTBOutputChannelChangedEvent(int OutputChannel);
  }
}
