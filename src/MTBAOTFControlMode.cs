/*
 * Tells whether the AOTF is controlled internally (0) or externally (1).
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027D6-98DD-45AE-ADE4-28826E877274")]
    public enum MTBAOTFControlMode : int
    {
        Internal = 0x00,
        External = 0x01
    };
}
