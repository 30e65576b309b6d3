/*
 * Describes one blocked wavelength band by its Int16 low and high bounds together with a Double
 * efficiency.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E5202824-98DD-45AE-ADE4-28826E877274")]

  public interface IMTBBlockWavelengthArea
  {
    Int16 BlockLow { get; }
    Int16 BlockHigh { get; }
    Double Efficiency { get; }
  }
}
