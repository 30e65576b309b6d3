/*
 * Read-only transmission wavelength band with short low and high bounds and a double efficiency.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202822-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBTransmissionWavelengthArea
    {
        short TransmissionLow { get; }
        short TransmissionHigh { get; }
        double Efficiency { get; }
    }
}
