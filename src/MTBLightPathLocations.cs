/*
 * Combinable light path location bits; no member is zero, so an empty combination has no name and
 * prints as 0.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202768-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBLightPathLocations
    {
        ReflectedLight = 1,
        TransmittedLight = 2,
        Observation = 4,
        Left = 8,
        Right = 16
    }
}
