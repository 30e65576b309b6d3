/*
 * Combinable UI controller popup bits, each a power of two from 1 to 131072, all fitting in the
 * int base type.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202862-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBUIControllerPopups
    {
        Unknown = 0,
        /// <summary>
        /// None is bit 1, not the empty set: a value with no bits is Unknown, and HasFlag(None)
        /// tests only bit 1.
        /// </summary>
        None = 1,
        Shutdown = 2,
        Info = 4,
        TrayIsOpen = 8,
        SampleRecognition = 16,
        ExperimentCompleted = 32,
        ExperimentPaused = 64,
        ExperimentStopping = 128,
        DispenserStatus = 256,
        Visualize = 512,
        UVDesinfection = 1024,
        ActiveDevices = 2048,
        ShutdownOptions = 4096,
        SystemStatusGreen = 8192,
        SystemStatusYellow = 16384,
        SystemStatusRed = 32768,
        Generic = 65536,
        PerfusionWarning = 131072,
    }
}
