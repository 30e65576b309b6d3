/*
 * Gives one wavelength area of a color beam splitter as Int16 low and high bounds for two emission
 * bands, plus a beam splitter value.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027DE-98DD-45AE-ADE4-28826E877274")]

  public interface IMTBColorBeamSplitterWavelengthArea
  {
    Int16 BeamSplitter { get; }
    Int16 Emission1Low { get; }
    Int16 Emission1High { get; }
    Int16 Emission2Low { get; }
    Int16 Emission2High { get; }
  }
}
