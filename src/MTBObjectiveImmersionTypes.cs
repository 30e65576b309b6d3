/*
 * Combinable immersion media bits from Air at 1 to Glycerine at 8; no member is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520272C-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBObjectiveImmersionTypes
    {
        Air = 1,
        Water = 2,
        Oil = 4,
        Glycerine = 8
    }
}
