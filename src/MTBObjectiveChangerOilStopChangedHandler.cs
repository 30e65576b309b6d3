/*
 * Callback signature passing the objective changer's new oil stop state as a bool.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveChangerOilStopChangedHandler(bool state);
}
