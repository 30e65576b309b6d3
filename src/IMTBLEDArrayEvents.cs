/*
 * COM dispatch event interface for LED array notifications: pattern, sub-pattern count and
 * selection, operation mode, trigger buffer entry, signal inversion and power changes, each bound
 * by its DispId.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// The Guid identifies this event interface to COM clients, so it has to stay fixed for existing
  /// sinks to connect.
  /// </summary>
  [Guid("E520288B-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBLEDArrayEvents
  {
    [DispId(1)]
    void MTBPatternChangedEvent(MTBLEDArrayContrastType contrastType, float numericalAperture, ushort patternAngle, float numericalApertureInnerRing);

    [DispId(2)]
    void MTBSubPatternCountChangedEvent(byte subPatternCount);

    [DispId(3)]
    void MTBSelectedSubPatternChangedEvent(byte subPatternIndex);

    [DispId(4)]
    void MTBOperationModeChangedEvent(MTBLEDArrayOperationMode operationMode);

    /// <summary>
    /// Brightness arrives as a Hashtable rather than a single value.
    /// </summary>
    [DispId(5)]
    void MTBTriggerBufferEntryChangedEvent(byte entryNumber, System.Collections.Hashtable brightness, byte subPatternIndex, uint duration);

    [DispId(6)]
    void MTBInvertTriggerSignalChangedEvent(bool invert);

    [DispId(7)]
    void MTBPowerOnOffChangedEvent(MTBOnOff onoff);
  }
}
