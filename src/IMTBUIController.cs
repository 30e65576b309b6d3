/*
 * Drives the user interface's dialog and popup state. Each has a Possible flag set, a current
 * value, bool-returning setters with and without a client ID, and a change event.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520285F-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBUIController
    {
        // dialogs

        MTBUIControllerDialogs PossibleDialogs { get; }
        MTBUIControllerDialogs Dialog { get; }
        /// <summary>
        /// The client-ID overload has the same shape as this setter and adds the caller's identity.
        /// </summary>
        bool SetDialog(MTBUIControllerDialogs dialog);
        bool SetDialog(string clientID, MTBUIControllerDialogs dialog);
        event MTBUIControllerDialogChangedHandler MTBDialogChangedEvent;

        // popups

        MTBUIControllerPopups PossiblePopups { get; }
        MTBUIControllerPopups Popup { get; }
        bool SetPopup(MTBUIControllerPopups popup);
        bool SetPopup(string clientID, MTBUIControllerPopups popup);
        event MTBUIControllerPopupChangedHandler MTBPopupChangedEvent;
    }
}
