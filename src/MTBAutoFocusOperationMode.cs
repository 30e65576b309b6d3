/*
 * Autofocus operation modes, numbered Exact (0), Balanced (1) and Fast (2).
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520280F-98DD-45AE-ADE4-28826E877274")]
    public enum MTBAutoFocusOperationMode : int
    {
        Exact    = 0x00,
        Balanced = 0x01,
        Fast     = 0x02
    };
}
