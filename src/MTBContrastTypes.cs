/*
 * Flag set of contrast types with one bit each, so a value can combine several, for example PH1 |
 * DIC2 = 0x22. Unknown is 0, the value with no bit set.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520272D-98DD-45AE-ADE4-28826E877274"), Flags()]
    public enum MTBContrastTypes : int
    {
        Unknown             = 0x00000000,
        PH0                 = 0x00000001,
        PH1                 = 0x00000002,
        PH2                 = 0x00000004,
        PH3                 = 0x00000008,
        DIC1                = 0x00000010,
        DIC2                = 0x00000020,
        DIC3                = 0x00000040,
        VAR1                = 0x00000080,
        VAR2                = 0x00000100,
        /// <summary>
        /// Bit 0x200 is unassigned between VAR2 and BrightField.
        /// </summary>
        BrightField         = 0x00000400,
        DarkField           = 0x00000800,
        DIC0                = 0x00001000,
        PlasDIC35           = 0x00002000,
        PlasDIC5            = 0x00004000,
        /// <summary>
        /// Bit 0x8000 is unassigned, and the reflected-light types begin at 0x10000.
        /// </summary>
        RLBrightField       = 0x00010000,
        RLDarkField         = 0x00020000,
        RLDIC               = 0x00040000,
        RLCDIC              = 0x00080000,
        RLCDIC1             = 0x00100000,
        RLCDIC2             = 0x00200000,
        RLTIC               = 0x00400000,
        /// <summary>
        /// Bit 0x00800000 is unassigned before RLPol.
        /// </summary>
        RLPol               = 0x01000000,
        TLPol               = 0x02000000,
        NoContrast          = 0x04000000,
        BrightFieldPlus     = 0x08000000,
        Relief              = 0x10000000,
        TLCPol              = 0x20000000,
        /// <summary>
        /// The highest member is bit 30, 0x40000000; bit 31, the sign bit of the int, is
        /// unassigned.
        /// </summary>
        Diffusion           = 0x40000000
    };
}
