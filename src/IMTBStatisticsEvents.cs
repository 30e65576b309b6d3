/*
 * Dispatch event interface that mirrors the two warning-level events of IMTBStatistics; DispId 2
 * adds the exceeded component ID to the level.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520282B-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBStatisticsEvents
    {
        [DispId(1)]
        void MTBLifePeriodWarningLevelChangedEvent(MTBLifePeriodWarningLevel warningLevel);

        [DispId(2)]
        void MTBLifePeriodWarningLevelChangedEventExt(MTBLifePeriodWarningLevel warningLevel, string exceededComponentID);
    }
}
