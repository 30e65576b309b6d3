/*
 * Defines the common base of changer elements, adding a string type tag to the identity members of
 * IMTBIdent.
 */
using System;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202707-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBChangerElement : IMTBIdent
    {
        string ElementType { get; }
    }
}
