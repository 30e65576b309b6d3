/*
 * Declares a single-trigger feature for an LED array on top of IMTBLEDArray3Feature, covering
 * trigger mode, trigger signal inversion, buffer reset and buffer entries, with events for mode,
 * inversion and entry changes.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// Not visible to COM, so only managed code can use this interface.
  /// </summary>
  [ComVisible(false)]
  public interface IMTBLEDArray3FeatureSingleTrigger : IMTBLEDArray3Feature
  {
    MTBLEDArray3TriggerMode[] SupportedTriggerModes { get; }

    bool GetTriggerMode(out MTBLEDArray3TriggerMode Triggermode);

    bool SetTriggerMode(MTBLEDArray3TriggerMode Triggermode);

    bool GetTriggerLevel(out bool Inverted);

    bool SetTriggerLevel(bool Invert);

    bool SetTriggerBufferReset();

    uint MinimalDurationTime { get; }

    /// <summary>
    /// Brightness is read in the unit the caller names; each entry also holds a sub-pattern index
    /// and on, off and pattern durations.
    /// </summary>
    bool GetTriggerBufferEntry(byte entryNumber, out double brightness, string unit, out byte subPatternIndex, out uint onDuration, out uint offDuration, out uint patternDuration);

    bool SetTriggerBufferEntry(byte entryNumber, double brightness, string unit, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);

    event MTBLEDArray3TriggerModeChangedHandler MTBTriggerModeChangedEvent;

    event MTBLEDArray3InvertTriggerSignalChangedHandler MTBInvertTriggerSignalChangedEvent;

    event MTBLEDArray3TriggerBufferEntryExtendedChangedHandler MTBTriggerBufferEntryExtendedChangedEvent;
  }
}
