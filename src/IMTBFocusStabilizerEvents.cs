/*
 * Declares the dispatch event interface for the earlier focus stabilizer, whose callbacks COM
 * clients bind by DispId. Unlike IMTBFocusStabilizer2Events, its data callback also carries a data
 * type, and it adds exclusive-mode notifications and deviation notifications, the latter delivered
 * as a Hashtable.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;
    using System.Collections;

    [Guid("E520284D-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBFocusStabilizerEvents
    {
        [DispId(1)]
        void MTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizerPeriodicallyOnOffChangedReason reason);
        [DispId(2)]
        void MTBPeriodChangedEvent(uint period);
        [DispId(3)]
        void MTBDataChangedEvent(byte[] data, MTBFocusStabilizerDataType type);
        [DispId(4)]
        void MTBExclusiveModeChangedEvent(MTBOnOff onOff);
        [DispId(5)]
        void MTBDeviationChangedEvent(Hashtable deviations);
    }
}
