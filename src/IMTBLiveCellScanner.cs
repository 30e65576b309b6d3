using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// LiveCellScanner
  /// </summary>
  [Guid("E5202835-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLiveCellScanner : IMTBComponent
  {
    /// <summary>
    /// Position of the LiveCellScanner stage
    /// </summary>
    MTBLiveCellScannerStagePosition StagePosition
    {
      // Read-only; moves go through SetStagePosition. Its overloads take either a named home/work
      // position alone, or that position plus x and y in the unit named by the unit string.
      // Timeouts are in milliseconds, and -1 means no limit.
      get;
    }

    /// <summary>
    /// Set the stage position of the LiveCellScanner stage (home/work) with a MTBMeasureUnit value.
    /// </summary>
    /// <param name="position">Stage position (home/work).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetStagePosition(MTBLiveCellScannerStagePosition position, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Set the stage position of the LiveCellScanner stage (home/work) with a MTBMeasureUnit value.
    /// </summary>
    /// <param name="position">Stage position (home/work).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetStagePosition(MTBLiveCellScannerStagePosition position, MTBCmdSetModes mode);

    /// <summary>
    /// Set the stage position of the LiveCellScanner stage (home/work) with a floating value and a MTBMeasureUnit value.
    /// </summary>
    /// <param name="position">Stage position (home/work).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>  
    /// <returns>true if command was successfully sent.</returns>
    bool SetStagePosition(MTBLiveCellScannerStagePosition position, double xPosition, double yPosition, string unit, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Set the stage position of the LiveCellScanner stage (home/work) with a floating value and a MTBMeasureUnit value.
    /// </summary>
    /// <param name="position">Stage position (home/work).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetStagePosition(MTBLiveCellScannerStagePosition position, double xPosition, double yPosition, string unit, MTBCmdSetModes mode);
    
    /// <summary>
    /// This event is fired after the stage has been moved.
    /// </summary>
    event MTBLiveCellScannerStagePositionChangedHandler MTBStagePositionChangedEvent;

    /// <summary>
    /// Sets SystemWorkingState of the LiveCellScanner.
    /// </summary>
    bool SetSystemWorkingState(MTBLiveCellScannerSystemWorkingState workingState);

    /// <summary>
    /// Gets SystemWorkingState of the LiveCellScanner.
    /// </summary>
    MTBLiveCellScannerSystemWorkingState SystemWorkingState
    {
      // Changed only through SetSystemWorkingState, whose bool is the only failure signal.
      // MTBSystemWorkingStateChangedEvent reports the change.
      get;
    }

    /// <summary>
    /// This event is fired when the SystemWorkingState has been changed.
    /// </summary>
    event MTBLiveCellScannerSystemWorkingStateChangedHandler MTBSystemWorkingStateChangedEvent;

    /// <summary>
    /// Focus drive position of the LiveCellScanner stage
    /// </summary>
    MTBLiveCellScannerFocusPosition FocusPosition
    {
      // Read-only; use SetFocusPosition to move. The maximum focus positions travel as a plain
      // double[] whose count this interface leaves open, so write back an array shaped like the
      // one GetMaximumFocusPositions returned.
      get;
    }

    /// <summary>
    /// Set the focus drive positions of the LiveCellScanner.
    /// </summary>
    /// <param name="position">Focus position (standard/focus drive2).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetFocusPosition(MTBLiveCellScannerFocusPosition position, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Set the focus drive positions of the LiveCellScanner.
    /// </summary>
    /// <param name="position">Focus positions (standard/focus drive2).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>  
    /// <returns>true if command was successfully sent.</returns>
    bool SetFocusPosition(MTBLiveCellScannerFocusPosition position, MTBCmdSetModes mode);

    /// <summary>
    /// This event is fired after the focus unit has been moved.
    /// </summary>
    event MTBLiveCellScannerFocusPositionChangedHandler MTBFocusPositionChangedEvent;

    /// <summary>
    /// Get the array of maximum focus drive positions: MaxFocusDrivePositionZ.
    /// </summary>
    /// <returns>the maximum focus drive positions.</returns>
    double[] GetMaximumFocusPositions();

    /// <summary>
    /// Set the Micro Titer Plate coordinates for the maximum position of the z axis: MaxFocusDrivePositionZ.
    /// </summary>
    /// <param name="maximumFocusPositions">maximum focus drive positions (MaxFocusDrivePositionZ).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param> 
    /// <returns>true if command was successfully sent.</returns>
    bool SetMaximumFocusPositions(double[] maximumFocusPositions, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Set the Micro Titer Plate coordinates for the maximum position of the z axis: MaxFocusDrivePositionZ.
    /// </summary>
    /// <param name="maximumFocusPositions">maximum focus drive positions (MaxFocusDrivePositionZ).</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>  
    bool SetMaximumFocusPositions(double[] maximumFocusPositions, MTBCmdSetModes mode);

    /// <summary>
    /// This event is fired if the maximum focus positions have been changed.
    /// </summary>
    event MTBLiveCellScannerMaximumFocusPositionsChangedHandler MTBMaximumFocusPositionsChangedEvent;

    /// <summary>
    /// Active hardware switches of the LiveCellScanner.
    /// </summary>
    MTBLiveCellScannerHardwareSwitches ActiveHardwareSwitches
    {
      // This is a snapshot; later changes arrive on
      // MTBLiveCellScannerHardwareSwitchesChangedEvent. GetStageSoftwareLimits returns void, so it
      // has no failure flag: its out arrays are the whole result and must be read according to
      // mode.
      get;
    }

    /// <summary>
    /// This function allows to read the setup of all hardware switches.
    /// </summary>
    event MTBLiveCellScannerHardwareSwitchesChangedHandler MTBLiveCellScannerHardwareSwitchesChangedEvent;
    
    /// <summary>
    /// Provides information about the south, west, north and east borders in mm that the stage is allowed to drive.
    /// </summary>
    /// <param name="mode">The rectangular (mode = 0) or polygon (mode = 1) limitation of the stage limits.</param>
    /// <param name="lowerSWLimitX">The lower value in the x coordinate.</param>
    /// <param name="lowerSWLimitY">The lower value in the y coordinate.</param>
    /// <param name="upperSWLimitX">The upper value in the x coordinate.</param>
    /// <param name="upperSWLimitY">The upper value in the y coordinate.</param>
    void GetStageSoftwareLimits(out MTBSoftwareLimitShape mode, out double[] lowerSWLimitX, out double[] lowerSWLimitY, out double[] upperSWLimitX, out double[] upperSWLimitY);

    /// <summary>
    /// This event is fired if the software limits have been changed.
    /// </summary>
    event MTBLiveCellScannerStageSoftwareLimitsChangedHandler MTBStageSoftwareLimitsChangedEvent;
  }
}
