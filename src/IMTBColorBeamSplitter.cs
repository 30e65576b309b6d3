/*
 * Describes a color beam splitter element with two successor IDs and wavelength areas that are
 * read by Int16 index after calling GetWavelengthAreaCount.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E520277E-98DD-45AE-ADE4-28826E877274")]

  public interface IMTBColorBeamSplitter : IMTBChangerElement
  {
    String Successor1ID { get; }
    String Successor2ID { get; }
    Int16 GetWavelengthAreaCount();
    IMTBColorBeamSplitterWavelengthArea GetWavelengthArea(Int16 index);
  }
}
