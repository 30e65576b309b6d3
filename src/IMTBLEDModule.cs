/*
 * LED module exposed as a changer element that reports a read-only wavelength.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E5202886-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLEDModule : IMTBChangerElement
  {
    short Wavelength
    {
      get;
    }

  }
}
