/*
 * Flag set of contrast methods, split into transmitted-light bits 0x0002 to 0x0040 and
 * reflected-light bits 0x0200 to 0x4000, with Unknown at 0x0001 and no member at zero.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520275B-98DD-45AE-ADE4-28826E877274"), Flags()]
    public enum MTBContrastManagerContrastMethods : int
    {
        Unknown                       = 0x0001,
        TransmittedLightBrightfield   = 0x0002,
        TransmittedLightPhase         = 0x0004,
        TransmittedLightDarkfield     = 0x0008,
        TransmittedLightDIC           = 0x0010,
        TransmittedLightFluorescence  = 0x0020,
        TransmittedLightPol           = 0x0040,
        /// <summary>
        /// Union of the six transmitted-light bits: 0x02+0x04+0x08+0x10+0x20+0x40 = 0x007E; a value
        /// ANDed with it is nonzero when any transmitted method is set.
        /// </summary>
        TransmittedLight              = (TransmittedLightBrightfield | TransmittedLightPhase | TransmittedLightDarkfield | TransmittedLightDIC | TransmittedLightFluorescence | TransmittedLightPol),
        ReflectedLightBrightfield     = 0x0200,
        ReflectedLightDarkfield       = 0x0800,
        ReflectedLightDIC             = 0x1000,
        ReflectedLightFluorescence    = 0x2000,
        ReflectedLightPol             = 0x4000,
        /// <summary>
        /// Union of the five reflected-light bits: 0x0200+0x0800+0x1000+0x2000+0x4000 = 0x7A00; bit
        /// 0x0400 is not part of it.
        /// </summary>
        ReflectedLight                = (ReflectedLightBrightfield | ReflectedLightDarkfield | ReflectedLightDIC | ReflectedLightFluorescence | ReflectedLightPol)
    }
}
