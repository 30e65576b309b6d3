/*
 * Flag set that qualifies a set command; values combine with |, for example Synchronous | Relative
 * = 0x03. Default (0) sets no flag, and the three backlash options each use their own bit: 0x04,
 * 0x08 and 0x10.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202718-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBCmdSetModes : int
    {
        Default                 = 0x00,
        Synchronous             = 0x01,
        Relative                = 0x02,
        UnidirectionalBacklash  = 0x04,
        BidirectionalBacklashSmart   = 0x08,
        BidirectionalBacklash   = 0x10,
        Smooth                  = 0x20,
        VariableProfile         = 0x40,
        Fast                    = 0x80
    };
}
