using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// Both members use null to mean none. Successors must be null-checked before iterating, because
  /// an empty array is not the documented signal.
  /// </summary>
  [Guid("E520274D-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLightPathNode
  {
    /// <summary>
    /// Returns the predecessor component or null if there is no one.
    /// </summary>
    IMTBComponent Predecessor {get;}

    /// <summary>
    /// Returns all successor components or null if there are none.
    /// </summary>
    IMTBComponent[] Successors {get;}
  }
}
