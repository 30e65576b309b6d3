/*
 * COM dispatch event interface for live cell scanner changes: stage and focus position, working
 * state, maximum focus positions, hardware switches and stage software limits, each under a fixed
 * DispId.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E5202836-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBLiveCellScannerEvents
  {
    [DispId(1)]
    void MTBStagePositionChangedEvent(MTBLiveCellScannerStagePosition position);

    [DispId(2)]
    void MTBSystemWorkingStateChangedEvent(MTBLiveCellScannerSystemWorkingState workingState);

    [DispId(3)]
    void MTBFocusPositionChangedEvent(MTBLiveCellScannerFocusPosition position);

    [DispId(4)]
    void MTBMaximumFocusPositionsChangedEvent(double[] maximumFocusPositions);

    [DispId(5)]
    void MTBLiveCellScannerHardwareSwitchesChangedEvent(MTBLiveCellScannerHardwareSwitches switches);

    /// <summary>
    /// Limits arrive as parallel arrays together with their shape mode, matching the out parameters
    /// of GetStageSoftwareLimits.
    /// </summary>
    [DispId(6)]
    void MTBStageSoftwareLimitsChangedEvent(MTBSoftwareLimitShape mode, double[] lowerSWLimitX, double[] lowerSWLimitY, double[] upperSWLimitX, double[] upperSWLimitY);
  }
}
