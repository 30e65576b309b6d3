/*
 * Utility interface that maps a unique name to a plain name string.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202783-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBUtil
    {
        string GetNameFromUniqueName(string uniqueName);
    }
}
