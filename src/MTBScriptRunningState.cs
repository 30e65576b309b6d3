/*
 * Script run states: Undefined is 0, then Running, Stopped and StoppedWithError take 1 to 3.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520289C-98DD-45AE-ADE4-28826E877274")]
    public enum MTBScriptRunningState
    {
        Undefined = 0,
        Running = 1,
        Stopped = 2,
        StoppedWithError = 3
    }
}
