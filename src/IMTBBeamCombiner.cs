/*
 * Exposes a beam combiner component whose only own member is a read-only Int16 wavelength.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027A4-98DD-45AE-ADE4-28826E877274")]

  public interface IMTBBeamCombiner : IMTBComponent
  {
    Int16 Wavelength { get; }

  }
}
