/*
 * Observation mode choice: Mono is the zero default, Stereo is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027B7-98DD-45AE-ADE4-28826E877274")]
    public enum MTBObservationMode
    {
        Mono = 0,
        Stereo = 1
    }
}
