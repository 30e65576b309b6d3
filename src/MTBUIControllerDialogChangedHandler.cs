/*
 * Callback signature passing the UI controller dialog value after a change.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBUIControllerDialogChangedHandler(MTBUIControllerDialogs dialog);
}
