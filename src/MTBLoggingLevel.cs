/*
 * Logging levels rising with severity from Debug at 0 to Fatal at 4, with Off highest at 5.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202887-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLoggingLevel
    {
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        Fatal = 4,
        Off = 5
    }
}
