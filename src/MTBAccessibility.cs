/*
 * Flag set describing the accessibility state of a component.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027DB-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBAccessibility : int
    {
        None                = 0x0,
        Configured          = 0x1,
        HardwareConnected   = 0x2,
        HardwareSimulated   = 0x4,
        HardwareUseRejected = 0x8,
        /// <summary>
        /// Controllable combines 0x2 and 0x4 into 0x6, so a value that has only HardwareSimulated
        /// set still overlaps it under a bitwise AND.
        /// </summary>
        Controllable        = (HardwareConnected | HardwareSimulated)
    };
}
