/*
 * Combinable reflector feature bits: None is 0, and HE | TIRF gives 3.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027DC-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBReflectorFeatures
    {
        None = 0,
        HE = 1,
        TIRF = 2
    }
}
