/*
 * Source of a trigger output's signal: direct input (0), the AND mask (1) or the OR mask (2).
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027EA-98DD-45AE-ADE4-28826E877274")]
    public enum MTBAMPTriggerInput : int
    {
        DirectInput = 0x00,
        FromANDMask = 0x01,
        FromORMask  = 0x02
    };
}
