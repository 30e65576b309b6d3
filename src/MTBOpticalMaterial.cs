/*
 * Optical material choice: Glass is the zero default, Polystyrene is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202877-98DD-45AE-ADE4-28826E877274")]
    public enum MTBOpticalMaterial
    {
        Glass = 0,
        Polystyrene = 1
    }
}
