/*
 * Saturation kinds: None is the zero default, then High is 1 and Low is 2.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202792-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSaturationType
    {
        None = 0,
        High = 1,
        Low = 2
    }
}
