/*
 * Outcome codes of an autofocus run. Success is 0 and Failed is 1. Codes 0x02 to 0x04 are the two
 * StoppedBy codes and Cancelled, and the specific Failed codes run from 0x05 to 0x0b. The values
 * are sequential rather than flags, so compare them for equality.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202811-98DD-45AE-ADE4-28826E877274")]
    public enum MTBAutoFocusResultType : int
    {
        Success                             = 0x00,
        Failed                              = 0x01,
        StoppedByFocusMovement              = 0x02,
        StoppedByObjectiveChange            = 0x03,
        Cancelled                           = 0x04,
        FailedHardwareFailure               = 0x05,
        FailedFocusNotDetermined            = 0x06,
        FailedSearchRangeTooShort           = 0x07,
        FailedSearchRangeTooLong            = 0x08,
        FailedFocusOutOfSearchRange         = 0x09,
        FailedSearchRangeExceedsFocusLimits = 0x0a,
        FailedSearchRegionTooSmall          = 0x0b
    };
}
