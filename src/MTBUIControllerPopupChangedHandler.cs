/*
 * Callback signature passing the UI controller popup value after a change.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBUIControllerPopupChangedHandler(MTBUIControllerPopups popup);
}
