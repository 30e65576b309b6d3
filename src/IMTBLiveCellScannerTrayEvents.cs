/*
 * COM dispatch event interface for live cell scanner tray notifications, reporting tray type
 * changes and working state changes; the working state uses the slide scanner tray enum.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202833-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBLiveCellScannerTrayEvents
    {
        [DispId(1)]
        void MTBLiveCellScannerTrayChangedEvent(MTBLiveCellScannerTrayType type);

        [DispId(2)]
        void MTBLiveCellScannerTrayWorkingStateChangedEvent(MTBSlideScannerTrayWorkingState workingState);
    }
}
