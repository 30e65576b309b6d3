/*
 * Extends the single-trigger feature with selectable trigger buffer memory sections, numbered by a
 * byte and announced through a change event.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [ComVisible(false)]
  public interface IMTBLEDArray3FeatureTriggerBufferMemory : IMTBLEDArray3FeatureSingleTrigger
  {
    byte SupportedTriggerBufferMemoryCount { get; }

    bool GetTriggerBufferMemory(out byte Sectionnumber);

    bool SetTriggerBufferyMemory(byte Sectionnumber);

    event MTBLEDArray3TriggerBufferMemoryChangedHandler MTBTriggerBufferMemoryChangedEvent;
  }
}
