/*
 * Motion direction, where Positive is 0 and Negative is 1.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202733-98DD-45AE-ADE4-28826E877274")]
    public enum MTBDirection : int
    {
        Positive = 0x00,
        Negative = 0x01
    };
}
