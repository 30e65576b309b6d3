/*
 * Offset mode choice: Calculated is the zero default, Real is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202878-98DD-45AE-ADE4-28826E877274")]
    public enum MTBOffsetMode
    {
        Calculated = 0,
        Real = 1
    }
}
