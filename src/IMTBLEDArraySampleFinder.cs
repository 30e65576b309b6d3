/*
 * Declares the control surface of a sample finder LED array lamp: pattern selection by contrast
 * type and LED pair or by bitmask, sub-pattern selection, operation mode and trigger buffer
 * entries, each with a change event. Most setters come in pairs, one of them also taking a client
 * ID string. Getters report through out parameters and a bool result, except the sub-pattern and
 * operation-mode getters, which return the value directly.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// Inherits from IMTBLamp, so the lamp on/off, remote and 3200K members are available here too.
  /// </summary>
  [Guid("E52028BC-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLEDArraySampleFinder : IMTBLamp
  {
    bool HasTriggerBuffer { get; }

    bool GetNumberOfRowsAndColumns(out ushort rows, out ushort columns);

    bool GetPattern(out MTBLEDArraySampleFinderContrastType contrastType, out ushort ledpairNumber);

    bool SetPattern(MTBLEDArraySampleFinderContrastType contrastType, ushort ledpairNumber);

    bool SetPattern(string clientID, MTBLEDArraySampleFinderContrastType contrastType, ushort ledpairNumber);

    /// <summary>
    /// Returns the bitmask form of the current pattern, separately from the contrast-type and
    /// LED-pair form read by GetPattern.
    /// </summary>
    bool GetBitmaskPattern(out MTBLEDArrayContrastTypeBitmask contrastType, out ushort ledCount, out byte[] arrBitmask);

    bool SetPatternByBitmask(MTBLEDArrayContrastTypeBitmask contrastType, ushort ledCount, byte[] arrBitmask);

    bool SetPatternByBitmask(string clientID, MTBLEDArrayContrastTypeBitmask contrastType, ushort ledCount, byte[] arrBitmask);

    byte SubPatternCount { get; }

    byte GetSelectedSubPattern();

    bool SelectSubPattern(byte subPatternIndex);

    bool SelectSubPattern(string clientID, byte subPatternIndex);

    MTBLEDArraySampleFinderOperationMode GetOperationMode();

    bool SetOperationMode(MTBLEDArraySampleFinderOperationMode operationMode);

    bool SetOperationMode(string clientID, MTBLEDArraySampleFinderOperationMode operationMode); 
  
    /// <summary>
    /// Same signature as the trigger buffer entry accessors on IMTBLEDArray3FeatureSingleTrigger:
    /// brightness in a caller-named unit plus sub-pattern index and on, off and pattern durations.
    /// </summary>
    bool GetTriggerBufferEntry(byte entryNumber, out double brightness, string unit, out byte subPatternIndex, out uint onDuration, out uint offDuration, out uint patternDuration);

    bool SetTriggerBufferEntry(byte entryNumber, double brightness, string unit, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);

    bool SetTriggerBufferEntry(string clientID, byte entryNumber, double brightness, string unit, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);

    bool ResetTriggerBuffer();

    /// <summary>
    /// Contrast-type and bitmask pattern changes are reported on separate events.
    /// </summary>
    event MTBLEDArraySampleFinderPatternChangedHandler MTBPatternChangedEvent;

    event MTBLEDArraySampleFinderBitmaskPatternChangedHandler MTBBitmaskPatternChangedEvent;

    event MTBLEDArraySampleFinderSubPatternCountChangedHandler MTBSubPatternCountChangedEvent;

    event MTBLEDArraySampleFinderSelectedSubPatternChangedHandler MTBSelectedSubPatternChangedEvent;

    event MTBLEDArraySampleFinderOperationModeChangedHandler MTBOperationModeChangedEvent;

    event MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler MTBTriggerBufferEntryExtendedChangedEvent;
  }
}
