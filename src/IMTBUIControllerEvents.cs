/*
 * Dispatch event interface for the two UI controller notifications: DispId 1 carries the new
 * dialog and DispId 2 the new popup.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202860-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBUIControllerEvents
    {
        [DispId(1)]
        void MTBDialogChangedEvent(MTBUIControllerDialogs dialog);
        [DispId(2)]
        void MTBPopupChangedEvent(MTBUIControllerPopups popup);
    }
}
