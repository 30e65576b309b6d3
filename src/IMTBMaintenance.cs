using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// The return is typed as object so this contract need not reference the maintenance type;
  /// callers cast the result.
  /// </summary>
  [Guid("51A0C57A-DD50-496A-A855-984211F773C2")]
  public interface IMTBMaintenance
  {
    /// <summary>
    /// Returns the maintenance object
    /// </summary>
    /// <returns>RemotingObject</returns>
    object GetRTMaintenance(); 
  }
}
