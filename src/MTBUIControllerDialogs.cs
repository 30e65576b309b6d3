/*
 * Combinable UI controller dialog bits 1, 2 and 4, with Unknown as the empty 0 value.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202861-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBUIControllerDialogs
    {
        Unknown = 0,
        SystemOverview = 1,
        SampleLoaded = 2,
        ExperimentRunning = 4,
    }
}
