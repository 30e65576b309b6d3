/*
 * Describes one named collision data entry: a caller may change its untyped Value, UseThisValue
 * switches whether it is used, and IsMandatory marks required entries.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52028A3-98DD-45AE-ADE4-28826E877274")]
  [ComVisible(false)]
  public interface IMTBCollisionDetectionData
  {
    string Identifier { get; }
    string Description { get; }
    object Value { get; set; }
    bool IsMandatory { get; }
    bool UseThisValue { get; set; }
  }
}
