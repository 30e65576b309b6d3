using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A tray in the scanner changer. Its working state reuses the slide scanner tray type.
    /// </summary>
    [Guid("E5202832-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBLiveCellScannerTray : IMTBChangerElement
    {
        /// <summary>
        /// Returns type of the changer element.
        /// </summary>
        MTBLiveCellScannerTrayType Type 
        { 
            get; 
        }

        /// <summary>
        /// Gets the tray working state
        /// </summary>
        /// <returns>the working state of the tray.</returns>
        MTBSlideScannerTrayWorkingState GetWorkingState();

        /// <summary>
        /// Sets the tray working state.
        /// </summary>
        /// <param name="state">the dsired working state of tray.</param>
        /// <returns></returns>
        bool SetWorkingState(MTBSlideScannerTrayWorkingState state);

        /// <summary>
        /// Reports a new tray Type. The events interface passes it as MTBLiveCellScannerTrayType
        /// under DispId 1.
        /// </summary>
        event MTBLiveCellScannerTrayChangedHandler MTBLiveCellScannerTrayChangedEvent;

        /// <summary>
        /// Event that fires when the working state of the tray has been changed.
        /// </summary>
        event MTBSlideScannerTrayWorkingStateChangedHandler MTBLiveCellScannerTrayWorkingStateChangedEvent;

    }
}
