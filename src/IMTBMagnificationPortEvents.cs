/*
 * COM dispatch event interface reporting changes of a port's total magnification and total
 * aperture as doubles.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E520274F-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBMagnificationPortEvents
  {
    [DispId(1)]
    void MTBTotalMagnificationChangedEvent(double magnification);

    [DispId(2)]
    void MTBTotalApertureChangedEvent(double aperture);
  }
}
