/*
 * Combinable stage load location bits Left 1, Center 2 and Right 4; None is 0.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52028A4-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBStageLoadLocation
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 4
    }
}
