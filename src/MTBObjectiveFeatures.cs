using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// This enumeration defines featurementioned for one objective or other MTB component.
    /// </summary>
    [Guid("E520272E-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBObjectiveFeatures
    {
        /// <summary>
        /// Bit flags; Nothing is 0, and an objective can combine features, for example 1 | 4 gives
        /// 5.
        /// </summary>
        Nothing = 0,
        Korr = 1,
        Iris = 2,
        Pol = 4,
        LD = 8,
        IR = 16,
        UV = 32,
        HD = 64,
        Stereo = 128,
        Converter = 256,
        TIRF = 512,
        TIRFAdjust = 1024,
        /// <summary>
        /// SR at 2048 is the highest bit in use, so the next feature would take 4096.
        /// </summary>
        SR = 2048
    }
}
