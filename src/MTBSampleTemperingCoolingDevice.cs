/*
 * Cooling device kinds for sample tempering, with NotAvailable as the zero default.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202856-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSampleTemperingCoolingDevice
    {
        NotAvailable = 0,
        LNPCooling = 1,
        PeltierCooling = 2
    }
}
