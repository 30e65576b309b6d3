/*
 * COM dispatch event interface that reports a new control mode of the MDS controller driving the
 * AOTFs.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027E5-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBMDSControllerEvents
  {
    [DispId(1)]
    void MTBControlModeChangedEvent(MTBAOTFControlMode controlMode);
  }
}
