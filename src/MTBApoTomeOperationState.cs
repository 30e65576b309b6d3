/*
 * ApoTome operation states; ApoTomeReady is ApoTome (1) with bit 4 added, which gives 0x11, or 17.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202759-98DD-45AE-ADE4-28826E877274")]
    public enum MTBApoTomeOperationState : int
    {
        FieldStop   = 0x00,
        ApoTome     = 0x01,
        Undefined   = 0x02,
        Outside     = 0x03,
        ApoTomeReady = ((1<<4) | (int)ApoTome)
    };
}
