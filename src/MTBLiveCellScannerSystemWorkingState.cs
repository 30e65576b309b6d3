/*
 * Working states of the live cell scanner system, numbered 0 to 10 with Undefined as the zero
 * default; each value is one exclusive state, not a flag.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520286D-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLiveCellScannerSystemWorkingState
    {
        Undefined = 0,
        Standby = 1,
        Initializing = 2,
        Ready = 3,
        Processing = 4,
        Pause = 5,
        Warning = 6,
        Error = 7,
        ShuttingDown = 8,
        UVDisinfectionRunning = 9,
        TLUnitRemoved = 10
    }
}
