/*
 * Software limit shape: Rectangular is the zero default, Elliptical is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520287C-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSoftwareLimitShape
    {
        Rectangular = 0,
        Elliptical = 1
    }
}
