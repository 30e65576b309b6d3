/*
 * Toposcope trigger modes: Off is 0, the live modes take 1 to 3 and the Z-stack modes 4 to 6;
 * exclusive, not flags.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202858-98DD-45AE-ADE4-28826E877274")]
    public enum MTBToposcopeTriggerMode
    {
        Off = 0,
        LiveUVWidefield = 1,
        LiveUVComposit = 2,
        LiveRGBWidefield = 3,
        ZStackWidefield = 4,
        ZStackComposit = 5,
        ZStackRGB = 6
    }
}
