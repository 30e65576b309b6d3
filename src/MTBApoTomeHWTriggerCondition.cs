using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Enumeration of available hardware trigger conditions of ApoTome
    /// (rising or falling edge)
    /// </summary>
    [Guid("ECE98765-4E0E-42eb-8A82-0B8771A2C3CA")]
    public enum MTBApoTomeHWTriggerCondition
    {
        /// <summary>
        /// rising edge
        /// </summary>
        RisingEdge = 0,
        /// <summary>
        /// falling edge
        /// </summary>
        FallingEdge = 1
    };
}
