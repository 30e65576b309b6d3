/*
 * Logical operation, And or Or, that combines a trigger output's input mask.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027F1-98DD-45AE-ADE4-28826E877274")]
    public enum MTBAMPTriggerMaskOperation : int
    {
        And = 0x00,
        Or  = 0x01
    };
}
