/*
 * Two-state switch value used by many callbacks here; Off is 0, On is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202754-98DD-45AE-ADE4-28826E877274")]
    public enum MTBOnOff
    {
        Off = 0,
        On = 1
    }
}
