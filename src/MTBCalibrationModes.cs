/*
 * Flag set of calibration modes; OnLowerLimit | OnUpperLimit gives 3, and NotCalibrated is 0, the
 * value with no flag set.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202732-98DD-45AE-ADE4-28826E877274"), Flags]
    public enum MTBCalibrationModes : int
    {
        NotCalibrated         = 0x00,
        OnLowerLimit          = 0x01,
        OnUpperLimit          = 0x02,
        OnCurrentPosition     = 0x04,
        OnFullRange           = 0x08
    };
}
