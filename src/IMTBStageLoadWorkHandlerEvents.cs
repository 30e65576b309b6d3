/*
 * COM dispatch event interface that tells a client whether stage load/work handling is enabled,
 * and the stage's new load location with its X and Y position.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52028A6-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBStageLoadWorkHandlerEvents
    {
        [DispId(1)]
        void MTBStageLoadWorkHandlingEnabledEvent(bool enabled);
        [DispId(2)]
        void MTBStageLoadLocationChangedEvent(MTBStageLoadLocation stageLoadLocation, double xPosition, double yPosition);
    }
}
