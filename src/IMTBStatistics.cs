/*
 * Exposes a life-period warning level, a flag telling whether one exists, and two change events;
 * the Ext event also carries the ID of the exceeded component.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202829-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBStatistics
    {
        bool HasLifePeriodWarningLevel { get; }
        MTBLifePeriodWarningLevel LifePeriodWarningLevel { get; }
        event MTBLifePeriodWarningLevelChangedHandler MTBLifePeriodWarningLevelChangedEvent;
        string ExceededComponentID { get; }
        event MTBLifePeriodWarningLevelChangedHandlerExt MTBLifePeriodWarningLevelChangedEventExt;
    }
}
