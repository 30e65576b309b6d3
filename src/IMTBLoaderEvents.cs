/*
 * COM dispatch event interface for loader notifications on container load and unload, magazine
 * insertion, magazine occupancy and suspension on error.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E520287A-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBLoaderEvents
  {
    [DispId(1)]
    void MTBContainerLoadEvent(bool loaded, ushort magazineNumber, ushort slotNumber);

    [DispId(2)]
    void MTBMagazineAvailabilityChanged(ushort magazineNumber, bool available);

    /// <summary>
    /// Occupancy is a single int, the same form GetMagazineOccupancy returns.
    /// </summary>
    [DispId(3)]
    void MTBMagazineOccupancyChanged(ushort magazineNumber, int occupancy);

    [DispId(4)]
    void MTBSuspendedOnErrorEvent(MTBExceptionCode error);
  }
}
