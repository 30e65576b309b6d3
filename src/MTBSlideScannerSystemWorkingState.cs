/*
 * Slide scanner system working states 0 to 7 with Undefined as the zero default; exclusive states,
 * not flags.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202805-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSlideScannerSystemWorkingState
    {
        Undefined = 0,
        Standby = 1,
        Initializing = 2,
        Ready = 3,
        Processing = 4,
        Pause = 5,
        Warning = 6,
        Error = 7,
    }
}
