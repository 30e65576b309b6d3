/*
 * Declares the COM contract for a live-cell-scanner focus stabilizer and its dispatch event
 * interface. It shares the periodic stabilization, StabilizeNow, operation mode and Stop members
 * and their result types with IMTBFocusStabilizer2. Instead of a stabilizing data byte array, it
 * works with a double offset paired with an MTBOffsetMode. The offset can be set directly, taken
 * from the current position, read back, or bounded through GetCalculatedFocusPositionOffsetRange.
 * That method takes changer positions plus a bottom material and thickness, and the same material
 * and thickness can be stored with SetBottomProperties.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("E5202867-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBFocusStabilizerLiveCellScanner : IMTBComponent
    {
        bool StabilizePeriodically(MTBOnOff onOff);
        bool StabilizePeriodically(MTBOnOff onOff, uint period);
        MTBOnOff GetStabilizePeriodicallyOnOff(out MTBFocusStabilizer2ResultType reason);
        uint Period { get; set; }

        bool StabilizeNow(MTBCmdSetModes mode);
        bool StabilizeNow(MTBCmdSetModes mode, int timeout);

        event MTBFocusStabilizer2PeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent;
        event MTBFocusStabilizerPeriodChangedHandler MTBPeriodChangedEvent;

        /// <summary>
        /// FindFocus here requires a focus position limit and its unit string, unlike
        /// IMTBFocusStabilizer2.FindFocus, which takes neither.
        /// </summary>
        bool FindFocus(MTBCmdSetModes mode, double focusPositionLimit, string unit);
        bool FindFocus(MTBCmdSetModes mode, double focusPositionLimit, string unit, int timeout);

        bool FindFocus(string clientID, MTBCmdSetModes mode, double focusPositionLimit, string unit);
        bool FindFocus(string clientID, MTBCmdSetModes mode, double focusPositionLimit, string unit, int timeout);

        byte SignalQuality { get; }

        MTBFocusStabilizer2OperationMode GetOperationMode();
        bool SetOperationMode(MTBFocusStabilizer2OperationMode mode);
        bool SetOperationMode(string clientID, MTBFocusStabilizer2OperationMode mode);

        /// <summary>
        /// The MTBCmdSetModes variants return only a bool. The out variants below return the
        /// resulting offset and its mode instead.
        /// </summary>
        bool SetFocusPositionOffsetForCurrentPosition(MTBCmdSetModes mode);
        bool SetFocusPositionOffsetForCurrentPosition(MTBCmdSetModes mode, int timeout);
        bool SetFocusPositionOffsetForCurrentPosition(string clientID, MTBCmdSetModes mode);
        bool SetFocusPositionOffsetForCurrentPosition(string clientID, MTBCmdSetModes mode, int timeout);
        bool SetFocusPositionOffsetForCurrentPosition(out double offset, out MTBOffsetMode offsetMode);
        bool SetFocusPositionOffsetForCurrentPosition(out double offset, out MTBOffsetMode offsetMode, int timeout);
        bool SetFocusPositionOffsetForCurrentPosition(string clientID, out double offset, out MTBOffsetMode offsetMode);
        bool SetFocusPositionOffsetForCurrentPosition(string clientID, out double offset, out MTBOffsetMode offsetMode, int timeout);                

        /// <summary>
        /// Setters, the getter and MTBFocusPositionOffsetChangedEvent all pass an offset together
        /// with its MTBOffsetMode, so the double is never handed over without its mode in these
        /// members.
        /// </summary>
        bool SetFocusPositionOffset(MTBCmdSetModes mode, double offset, MTBOffsetMode offsetMode);
        bool SetFocusPositionOffset(MTBCmdSetModes mode, double offset, MTBOffsetMode offsetMode, int timeout);
        bool SetFocusPositionOffset(string clientID, MTBCmdSetModes mode, double offset, MTBOffsetMode offsetMode);
        bool SetFocusPositionOffset(string clientID, MTBCmdSetModes mode, double offset, MTBOffsetMode offsetMode, int timeout);        

        /// <summary>
        /// These forms take no MTBCmdSetModes value. They report the resulting offset and mode
        /// through newOffset and newOffsetMode, and the inputs are passed by value.
        /// </summary>
        bool SetFocusPositionOffset(double offset, MTBOffsetMode offsetMode, out double newOffset, out MTBOffsetMode newOffsetMode);
        bool SetFocusPositionOffset(double offset, MTBOffsetMode offsetMode, out double newOffset, out MTBOffsetMode newOffsetMode, int timeout);
        bool SetFocusPositionOffset(string clientID, double offset, MTBOffsetMode offsetMode, out double newOffset, out MTBOffsetMode newOffsetMode);
        bool SetFocusPositionOffset(string clientID, double offset, MTBOffsetMode offsetMode, out double newOffset, out MTBOffsetMode newOffsetMode, int timeout);

        /// <summary>
        /// Returns void, so there is no success flag; both values arrive only through the out
        /// parameters.
        /// </summary>
        void GetFocusPositionOffset(out double offset, out MTBOffsetMode offsetMode);

        /// <summary>
        /// The configuration is passed in explicitly as three changer positions of type short, a
        /// bottom material and an int thickness. The bounds come back as minValue and maxValue
        /// without an offset mode.
        /// </summary>
        void GetCalculatedFocusPositionOffsetRange(
            out double minValue,
            out double maxValue,
            short objectiveChangerPosition,
            short tubelensChangerPosition,
            short cameraChangerPosition,
            MTBOpticalMaterial bottomMaterial,
            int bottomThickness);

        bool Stop(MTBCmdSetModes mode);
        bool Stop(MTBCmdSetModes mode, int timeout);
        bool Stop(string clientID, MTBCmdSetModes mode);
        bool Stop(string clientID, MTBCmdSetModes mode, int timeout);        

        /// <summary>
        /// Material and thickness are always set together. GetBottomProperties returns the same
        /// pair, and MTBBottomPropertiesChangedEvent reports it.
        /// </summary>
        bool SetBottomProperties(MTBOpticalMaterial material, int thickness);
        bool SetBottomProperties(string clientID, MTBOpticalMaterial material, int thickness);
        void GetBottomProperties(out MTBOpticalMaterial material, out int thickness);

        /// <summary>
        /// The saved position comes back as a float through gridPosition, in addition to the bool
        /// result.
        /// </summary>
        bool SaveCurrentGridPositionAsDefault(out float gridPosition);
        bool SaveCurrentGridPositionAsDefault(string clientID, out float gridPosition);

        /// <summary>
        /// The cycle-finished handler differs from the one in IMTBFocusStabilizer2, and its event
        /// delivers no piezo focus positions.
        /// </summary>
        event MTBFocusStabilizerLiveCellScannerCycleFinishedHandler MTBStabilizingCycleFinishedEvent;
        event MTBFocusStabilizer2OperationModeChangedHandler MTBOperationModeChangedEvent;
        event MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler MTBFocusPositionOffsetChangedEvent;
        event MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler MTBBottomPropertiesChangedEvent;

        /// <summary>
        /// Both factory-settings methods return void, so callers get no success flag from them.
        /// </summary>
        void SaveFactorySettings();
        void ResetToFactorySettings();
    }

    /// <summary>
    /// COM clients bind these callbacks by DispId. DispIds 1 to 4 name the same callbacks as in
    /// IMTBFocusStabilizer2Events, while 5 and 6 stand for different callbacks there.
    /// </summary>
    [Guid("E5202868-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBFocusStabilizerLiveCellScannerEvents
    {
        [DispId(1)]
        void MTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason);
        [DispId(2)]
        void MTBPeriodChangedEvent(uint period);
        /// <summary>
        /// Matches DispId 3 of IMTBFocusStabilizer2Events minus the piezo focus positions
        /// Hashtable.
        /// </summary>
        [DispId(3)]
        void MTBStabilizingCycleFinishedEvent(
                MTBFocusStabilizer2ResultType result,
                byte signalQuality,
                Hashtable focusPositions,
                MTBExceptionCode errorCode);
        [DispId(4)]
        void MTBOperationModeChangedEvent(MTBFocusStabilizer2OperationMode mode);
        [DispId(5)]
        void MTBFocusPositionOffsetChangedEvent(double offset, MTBOffsetMode offsetMode);
        [DispId(6)]
        void MTBBottomPropertiesChangedEvent(MTBOpticalMaterial material, int thickness);
    }
}
