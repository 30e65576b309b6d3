/*
 * Controls a spinning disk on top of continual motion. Rotation can be switched off, its state can
 * be read and its speed can be matched to an exposure time, and each setter comes in the usual
 * four clientID, command mode and timeout overloads. Rotation changes are delivered through the
 * IDispatch sink declared below.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027C7-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBCSUSpinningDisk : IMTBContinual
  {
    bool SetDiskRotationOff(MTBCmdSetModes mode, int timeout);
    bool SetDiskRotationOff(MTBCmdSetModes mode);
    bool SetDiskRotationOff(String clientID, MTBCmdSetModes mode, int timeout);
    bool SetDiskRotationOff(String clientID, MTBCmdSetModes mode);
    MTBOnOff GetDiskRotationOnOff();
    bool AdjustSpeedToExposureTime(double exposureTime, MTBCmdSetModes mode, int timeout);
    bool AdjustSpeedToExposureTime(double exposureTime, MTBCmdSetModes mode);
    bool AdjustSpeedToExposureTime(String clientID, double exposureTime, MTBCmdSetModes mode, int timeout);
    bool AdjustSpeedToExposureTime(String clientID, double exposureTime, MTBCmdSetModes mode);
    event MTBCSUDiskRotationOnOffChangedHandler MTBDiskRotationOnOffChangedEvent;
  }

  [Guid("E52027C8-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBCSUSpinningDiskEvents
  {
    /// <summary>
    /// Dispatch id 1 carries the new rotation state; keep it fixed for clients that are bound to
    /// it.
    /// </summary>
    [DispId(1)]
    void MTBDiskRotationOnOffChangedEvent(MTBOnOff onOff);
  }

}
