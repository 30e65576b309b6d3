/*
 * Slot LED states, each name giving slot open or closed before the underscore and the tray or
 * system status after it; values run 0 to 10, with Unknown set apart at 0xFF, which is 255.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027FE-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSlideScannerSlotLEDState
    {
        SlotOpen_SystemPaused = 0, 
        SlotOpen_TrayLoaded = 1,
        SlotClosed_TrayNotProcessed = 2,
        SlotClosed_TrayProcessed = 3,
        SlotClosed_ProcessError = 4,
        SlotClosed_TrayPrescanned = 5,
        SlotClosed_TrayLoaded = 6,
        SlotClosed_NoTray = 7,
        SlotClosed_TrayInSystemAndSlot = 8,
        SlotClosed_UnknownTray = 9,
        SlotClosed_NoSlides = 10,
        Unknown = 0xFF
    }
}
