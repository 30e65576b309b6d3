/*
 * Load or work position, with Intermediate as the zero default value.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202730-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLoadWorkPosition
    {
        Intermediate = 0,
        Load = 1,
        Work = 2
    }
}
