/*
 * Combinable trigger mode bits from TriggerIn at 1 to MoveRelativeStepOnTriggerIn at 256, e.g.
 * TriggerIn | TriggerOutOnStep gives 5.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520285B-98DD-45AE-ADE4-28826E877274")]
    [Flags]
    public enum MTBTriggerMode
    {
        /// <summary>
        /// TriggerOff is 0, so HasFlag(TriggerOff) is true for every value; test for it with
        /// equality instead.
        /// </summary>
        TriggerOff = 0,
        TriggerIn = 1,
        TriggerOutOnListPosition = 2,
        TriggerOutOnStep = 4,
        MoveToListPositionOnTriggerIn = 8,
        MoveToStepOnTriggerIn = 16,
        TriggerOutOnListPosition_Limited = 32,
        TriggerOutOnStep_Limited = 64,
        TriggerIn_OutInWindow = 128,
        MoveRelativeStepOnTriggerIn = 256
    }
}
