/*
 * Flag set of trigger edges; RisingEdge | FallingEdge gives 3, which selects both edges, and 0
 * disables detection.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027EF-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBAMPTriggerEdgeDetection : int
    {
        Disabled    = 0x00,
        RisingEdge  = 0x01,
        FallingEdge = 0x02
    };
}
