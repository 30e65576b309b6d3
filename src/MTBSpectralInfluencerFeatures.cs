/*
 * Combinable spectral influencer feature bits from BS at 1 to Reverse at 32; None is 0, and Ex |
 * Em gives 12.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202825-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBSpectralInfluencerFeatures
    {
        None = 0,
        BS = 1,
        BC = 2,
        Ex = 4,
        Em = 8,
        TIRF = 16,
        Reverse = 32
    }
}
