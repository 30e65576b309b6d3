/*
 * Flags for cover, door and pipette switch states that can be set together, e.g. front and upper
 * cover open gives 1 | 2 = 3, while NoSwitch is 0.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520286E-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBLiveCellScannerHardwareSwitches
    {
        NoSwitch = 0,
        FrontCoverOpen = 1,
        UpperCoverOpen = 2,
        IncubationCoverOpen = 4,
        DoorSecurityViolated = 8,
        PipetteInserted = 16,
        PipetteInWorkingPosition = 32
    }
}
