/*
 * Declares the COM-visible contract for a focus stabilizer component and the IDispatch event
 * interface that COM clients sink to receive its notifications. Most commands come in overload
 * families: one form takes an MTBCmdSetModes value, and further forms add a leading client
 * identifier string, a trailing int timeout, or both. Stabilizing data travels as a byte array
 * whose layout is not defined here. InitOnCurrentFocusPosition and GetStabilizerData hand it out,
 * InitWithStabilizingData and SetFocusPositionOffset take it in, and MTBDataChangedEvent reports
 * it.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid fixes the COM identity of this interface, and COM clients built against it depend
    /// on it. Because it is not marked IDispatch-only, it also exposes a vtable, so reordering or
    /// changing members breaks those clients unless the Guid changes too.
    /// </summary>
    [Guid("E520284E-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBFocusStabilizer2 : IMTBComponent
    {
        bool StabilizePeriodically(MTBOnOff onOff);
        /// <summary>
        /// The second overload also passes the period as a uint, so it cannot be negative.
        /// </summary>
        bool StabilizePeriodically(MTBOnOff onOff, uint period);
        /// <summary>
        /// The state comes back together with an MTBFocusStabilizer2ResultType reason.
        /// MTBPeriodicallyOnOffChangedEvent delivers the same pair of types, so a polled value and
        /// a pushed value can be compared directly.
        /// </summary>
        MTBOnOff GetStabilizePeriodicallyOnOff(out MTBFocusStabilizer2ResultType reason);
        bool StabilizeInLocateMode(MTBOnOff onOff);
        MTBOnOff GetStabilizeInLocateModeOnOff(out MTBFocusStabilizer2ResultType reason);
        uint Period { get; set; }

        bool StabilizeNow(MTBCmdSetModes mode);
        bool StabilizeNow(MTBCmdSetModes mode, int timeout);

        bool FindFocus(MTBCmdSetModes mode);
        bool FindFocus(MTBCmdSetModes mode, int timeout);

        /// <summary>
        /// FindFocus, SetOperationMode, InitOnCurrentFocusPosition, InitWithStabilizingData,
        /// SetFocusPositionOffset, Stop and the three usage setters repeat their overloads with a
        /// leading clientID string. StabilizePeriodically, StabilizeInLocateMode and StabilizeNow
        /// have no such form.
        /// </summary>
        bool FindFocus(string clientID, MTBCmdSetModes mode);
        bool FindFocus(string clientID, MTBCmdSetModes mode, int timeout);

        byte SignalQuality { get; }

        MTBFocusStabilizer2OperationMode GetOperationMode();
        bool SetOperationMode(MTBFocusStabilizer2OperationMode mode); 
        bool SetOperationMode(string clientID, MTBFocusStabilizer2OperationMode mode);

        bool InitOnCurrentFocusPosition(MTBCmdSetModes mode);
        bool InitOnCurrentFocusPosition(MTBCmdSetModes mode, int timeout);
        bool InitOnCurrentFocusPosition(string clientID, MTBCmdSetModes mode);
        bool InitOnCurrentFocusPosition(string clientID, MTBCmdSetModes mode, int timeout);        
        /// <summary>
        /// These overloads take no MTBCmdSetModes value. Instead they return the captured
        /// stabilizing data through data, which the caller can keep and later pass to
        /// InitWithStabilizingData.
        /// </summary>
        bool InitOnCurrentFocusPosition(out byte[] data);
        bool InitOnCurrentFocusPosition(out byte[] data, int timeout);
        bool InitOnCurrentFocusPosition(string clientID, out byte[] data);
        bool InitOnCurrentFocusPosition(string clientID, out byte[] data, int timeout);

        bool InitWithStabilizingData(MTBCmdSetModes mode, byte[] data);
        bool InitWithStabilizingData(MTBCmdSetModes mode, byte[] data, int timeout);
        bool InitWithStabilizingData(string clientID, MTBCmdSetModes mode, byte[] data);
        bool InitWithStabilizingData(string clientID, MTBCmdSetModes mode, byte[] data, int timeout);

        /// <summary>
        /// The array returned here has the same type as the one MTBDataChangedEvent carries.
        /// </summary>
        byte[] GetStabilizerData();

        event MTBFocusStabilizer2DataChangedHandler MTBDataChangedEvent;

        /// <summary>
        /// The offset is a double paired with a unit string, so each call names its own unit
        /// instead of relying on a fixed one.
        /// </summary>
        bool SetFocusPositionOffset(MTBCmdSetModes mode, byte[] data, double offset, string unit);
        bool SetFocusPositionOffset(MTBCmdSetModes mode, byte[] data, double offset, string unit, int timeout);
        bool SetFocusPositionOffset(string clientID, MTBCmdSetModes mode, byte[] data, double offset, string unit);
        bool SetFocusPositionOffset(string clientID, MTBCmdSetModes mode, byte[] data, double offset, string unit, int timeout);
        /// <summary>
        /// These forms take no MTBCmdSetModes value and return the adjusted data as newData. Since
        /// data is not declared ref, a replacement array can reach the caller only through newData.
        /// </summary>
        bool SetFocusPositionOffset(byte[] data, double offset, string unit, out byte[] newData);
        bool SetFocusPositionOffset(byte[] data, double offset, string unit, out byte[] newData, int timeout);
        bool SetFocusPositionOffset(string clientID, byte[] data, double offset, string unit, out byte[] newData);
        bool SetFocusPositionOffset(string clientID, byte[] data, double offset, string unit, out byte[] newData, int timeout);

        bool Stop(MTBCmdSetModes mode);
        bool Stop(MTBCmdSetModes mode, int timeout);
        bool Stop(string clientID, MTBCmdSetModes mode);
        bool Stop(string clientID, MTBCmdSetModes mode, int timeout);
        MTBOnOff GetVariableTubelensUsage();
        bool SetVariableTubelensUsage(MTBOnOff onOff);
        bool SetVariableTubelensUsage(string clientID, MTBOnOff onOff);
        MTBOnOff GetReferenceModeUsage();
        bool SetReferenceModeUsage(MTBOnOff onOff);
        bool SetReferenceModeUsage(string clientID, MTBOnOff onOff);
        MTBOnOff GetPiezoFocusUsage();
        bool SetPiezoFocusUsage(MTBOnOff onOff);
        bool SetPiezoFocusUsage(string clientID, MTBOnOff onOff);
        /// <summary>
        /// The objective is identified by its order number as a string, and the result is an enum
        /// value rather than a bool.
        /// </summary>
        MTBFocusStabilizer2ObjectiveSuitability ObjectiveSuitability(string objectiveOrderNumber);
        /// <summary>
        /// These events share their names with the methods of IMTBFocusStabilizer2Events, whose
        /// DispIds are what COM clients bind to. The declaration order here does not follow the
        /// DispId order.
        /// </summary>
        event MTBFocusStabilizer2PeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent;
        event MTBFocusStabilizer2LocateModeOnOffChangedHandler MTBLocateModeOnOffChangedEvent;
        /// <summary>
        /// This event uses the handler type without the 2 suffix, the same one
        /// IMTBFocusStabilizerLiveCellScanner uses.
        /// </summary>
        event MTBFocusStabilizerPeriodChangedHandler MTBPeriodChangedEvent;
        event MTBFocusStabilizer2CycleFinishedHandler MTBStabilizingCycleFinishedEvent;
        event MTBFocusStabilizer2OperationModeChangedHandler MTBOperationModeChangedEvent;
        event MTBFocusStabilizer2VariableTubelensUsageChangedHandler MTBVariableTubelensUsageChangedEvent;
        event MTBFocusStabilizer2ReferenceModeUsageChangedHandler MTBReferenceModeUsageChangedEvent;
        event MTBFocusStabilizer2PiezoFocusUsageChangedHandler MTBPiezoFocusUsageChangedEvent;
    }

    /// <summary>
    /// This is a dispatch-only source interface, so COM event sinks resolve each callback by its
    /// DispId. Renumbering or reusing a DispId breaks existing sinks.
    /// </summary>
    [Guid("E520286A-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBFocusStabilizer2Events
    {
        [DispId(1)]
        void MTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason);
        [DispId(2)]
        void MTBPeriodChangedEvent(uint period);
        /// <summary>
        /// Reports one finished stabilizing cycle with a signal quality byte, two Hashtables of
        /// positions and an error code. The signature does not fix the Hashtable key and value
        /// types, so handlers must cast the entries they read.
        /// </summary>
        [DispId(3)]
        void MTBStabilizingCycleFinishedEvent(
                MTBFocusStabilizer2ResultType result,
                byte signalQuality,
                Hashtable focusPositions,
                Hashtable piezoFocusPositions,
                MTBExceptionCode errorCode);
        [DispId(4)]
        void MTBOperationModeChangedEvent(MTBFocusStabilizer2OperationMode mode);
        [DispId(5)]
        void MTBDataChangedEvent(byte[] data);
        [DispId(6)]
        void MTBVariableTubelensUsageChangedEvent(MTBOnOff onOff);
        [DispId(7)]
        void MTBReferenceModeUsageChangedEvent(MTBOnOff onOff);
        [DispId(8)]
        void MTBPiezoFocusUsageChangedEvent(MTBOnOff onOff);
        [DispId(9)]
        void MTBLocateModeOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason);
    }
}
