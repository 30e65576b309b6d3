/*
 * Contrast manager modes, each a single bit from 0x01 to 0x08; Unknown takes 0x01, so no member is
 * zero.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520277D-98DD-45AE-ADE4-28826E877274"), Flags()]
    public enum MTBContrastManagerModes : int
    {
        Unknown                       = 0x01,
        Off                           = 0x02,
        OnDemand                      = 0x04,
        ContrastRetaining             = 0x08
    };
}
