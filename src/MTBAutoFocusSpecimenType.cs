/*
 * Specimen types for autofocus: reflective, partially reflective or diffuse, numbered 0 to 2.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202810-98DD-45AE-ADE4-28826E877274")]
    public enum MTBAutoFocusSpecimenType : int
    {
        Reflective          = 0x00,
        PartiallyReflective = 0x01,
        Diffuse             = 0x02
    };
}
