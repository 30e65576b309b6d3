/*
 * Callback carrying the phase wobble's new speed and its minimum and maximum position.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBApoTomePhaseWobbleChangedHandler(int speed, double minPosition, double maxPosition);
}
