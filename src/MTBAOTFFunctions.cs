/*
 * Flag set of AOTF functions; Tirf | Frap gives 3, and None (0) means no function is set.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027DA-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBAOTFFunctions : int
    {
        None            = 0x00,
        Tirf            = 0x01,
        Frap            = 0x02,
        YokogawaCSU     = 0x04
    };
}
