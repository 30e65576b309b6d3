/*
 * Flags for reached limits: None is 0, and Upper | Lower gives 3 when both apply.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202720-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBLimits
    {
        None = 0,
        Upper = 1,
        Lower = 2
    }
}
