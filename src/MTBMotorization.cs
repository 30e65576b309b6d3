/*
 * Component drive kinds: Manual is the zero default, Coded is 1, Motorized is 2.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202727-98DD-45AE-ADE4-28826E877274")]
    public enum MTBMotorization
    {
        Manual = 0,
        Coded = 1,
        Motorized = 2
    }
}
