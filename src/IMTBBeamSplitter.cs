/*
 * Describes a changer element with two successors identified by string IDs, giving the splitting
 * ratio toward the first successor as a Double.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E5202744-98DD-45AE-ADE4-28826E877274")]

  public interface IMTBBeamSplitter : IMTBChangerElement
  {
    String Successor1ID { get; }
    String Successor2ID { get; }
    Double SplittingRatioSuccessor1 { get; }
  }
}
