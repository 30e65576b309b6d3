/*
 * Declares the earlier LED array lamp contract, marked obsolete in favour of
 * IMTBLEDArraySampleFinder. A pattern is described one of three ways: by contrast type with
 * numerical apertures and an angle, by a bitmask with an LED count, or as user-defined line
 * intensities inside numbered sub-patterns, one of which is selected. A trigger buffer holds
 * byte-numbered entries of brightness, unit, sub-pattern and durations, with a settable buffer
 * pointer. Change events report pattern, mode, fan, colour, trigger and power updates.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// The obsolete flag is false, so code using this interface still compiles but gets a warning.
    /// </summary>
    [Guid("E5202888-98DD-45AE-ADE4-28826E877274"), ObsoleteAttribute("This interface will be deprecated. Please use IMTBLEDArraySampleFinder instead", false)]
    public interface IMTBLEDArray : IMTBLamp
    {
        MTBLEDArrayType ArrayType { get; }
        MTBLEDArrayUse ArrayUse { get; }
        bool GetNumberOfRowsAndColumns(out ushort rows, out ushort columns);
        bool GetInformationString(MTBLEDArrayInformationStringID ID, out string strInfo);
        /// <summary>
        /// GetPattern and SetPattern use the same four values in the same order, so values read
        /// here can be passed straight back to SetPattern.
        /// </summary>
        bool GetPattern(out MTBLEDArrayContrastType contrastType,
                        out float numericalAperture,
                        out ushort patternAngle,
                        out float numericalApertureInnerRing);
        bool SetPattern(MTBLEDArrayContrastType contrastType,
                        float numericalAperture,
                        ushort patternAngle,
                        float numericalApertureInnerRing);
        bool SetPattern(string clientID,
                        MTBLEDArrayContrastType contrastType,
                        float numericalAperture,
                        ushort patternAngle,
                        float numericalApertureInnerRing);
        /// <summary>
        /// The LED count is passed separately from the byte array rather than taken from the
        /// array's length.
        /// </summary>
        bool GetBitmaskPattern(out MTBLEDArrayContrastTypeBitmask contrastType, out ushort ledCount, out byte[] arrBitmask);
        bool SetPatternByBitmask(MTBLEDArrayContrastTypeBitmask contrastType, ushort ledCount, byte[] arrBitmask);
        /// <summary>
        /// Intensities are stored as a short array for each pair of sub-pattern index and line
        /// index.
        /// </summary>
        bool GetUserDefinedPattern(byte subPatternIndex, byte lineIndex, out short[] LEDIntensity);
        bool SetUserDefinedPattern(byte subPatternIndex, byte lineIndex, short[] LEDIntensity);
        bool SetUserDefinedPattern(string clientID, byte subPatternIndex, byte lineIndex, short[] LEDIntensity);
        byte SubPatternCount { get; }
        byte GetSelectedSubPattern();
        /// <summary>
        /// Sub-patterns are selected by a byte index, and GetSelectedSubPattern returns the index
        /// in the same form.
        /// </summary>
        bool SelectSubPattern(byte subPatternIndex);
        bool SelectSubPattern(string clientID, byte subPatternIndex);
        MTBLEDArrayOperationMode GetOperationMode();
        bool SetOperationMode(MTBLEDArrayOperationMode operationMode);
        bool SetOperationMode(string clientID, MTBLEDArrayOperationMode operationMode);
        MTBOnOff GetPowerOnOff();
        /// <summary>
        /// SetPowerOnOff and SetPatternByBitmask have no clientID overload, unlike SetPattern,
        /// SetUserDefinedPattern, SelectSubPattern, SetOperationMode and SetRGBValues.
        /// </summary>
        bool SetPowerOnOff(MTBOnOff state);
        /// <summary>
        /// Colour is three bytes, so each channel ranges from 0 to 255.
        /// </summary>
        bool GetRGBValues(out byte nRed, out byte nGreen, out byte nBlue);
        bool SetRGBValues(byte nRed, byte nGreen, byte nBlue);
        bool SetRGBValues(string clientID, byte nRed, byte nGreen, byte nBlue);
        void SetTriggerBufferEntry(byte entryNumber, double brightness, string unit, byte subPatternIndex, uint duration);
        /// <summary>
        /// Here brightness is an out value but unit is an input, so the caller names the unit
        /// rather than receiving it.
        /// </summary>
        void GetTriggerBufferEntry(byte entryNumber, out double brightness, string unit, out byte subPatternIndex, out uint duration);
        /// <summary>
        /// The extended overloads split the single duration into on, off and pattern durations.
        /// Each form has its own change event, MTBTriggerBufferEntryChangedEvent or
        /// MTBTriggerBufferEntryExtendedChangedEvent.
        /// </summary>
        void SetTriggerBufferEntry(byte entryNumber, double brightness, string unit, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);
        void GetTriggerBufferEntry(byte entryNumber, out double brightness, string unit, out byte subPatternIndex, 
                                    out uint onDuration, out uint offDuration, out uint patternDuration);
        /// <summary>
        /// The pointer uses the same byte entry numbering as the entry getters and setters.
        /// </summary>
        void SetTriggerBufferPointer(byte entryNumber);
        byte GetTriggerBufferPointer();
        bool InvertTriggerSignal { get; set; }
        bool ResetTriggerBuffer();
        /// <summary>
        /// Both trigger buffer values are typed as MTBLEDArrayOperationMode, the same enum that
        /// GetOperationMode returns.
        /// </summary>
        MTBLEDArrayOperationMode TriggerBufferValue { get; }
        MTBLEDArrayOperationMode TriggerBufferPulsedValue { get; }
        event MTBLEDArrayPatternChangedHandler MTBPatternChangedEvent;
        event MTBLEDArrayBitmaskPatternChangedHandler MTBBitmaskPatternChangedEvent;
        event MTBLEDArraySubPatternCountChangedHandler MTBSubPatternCountChangedEvent;
        event MTBLEDArraySelectedSubPatternChangedHandler MTBSelectedSubPatternChangedEvent;
        event MTBLEDArrayOperationModeChangedHandler MTBOperationModeChangedEvent;
        event MTBLEDArrayFanOnOffStateChangedHandler MTBFanOnOffStateChangedEvent;
        event MTBLEDArrayFanSpeedChangedHandler MTBFanSpeedChangedEvent;
        event MTBLEDArrayRGBValuesChangedHandler MTBRGBValuesChangedEvent;
        event MTBLEDArrayTriggerBufferEntryChangedHandler MTBTriggerBufferEntryChangedEvent;
        event MTBLEDArrayTriggerBufferEntryExtendedChangedHandler MTBTriggerBufferEntryExtendedChangedEvent;
        event MTBLEDArrayInvertTriggerSignalChangedHandler MTBInvertTriggerSignalChangedEvent;
        event MTBLEDArrayPowerOnOffChangedHandler MTBPowerOnOffChangedEvent;
    }
}
