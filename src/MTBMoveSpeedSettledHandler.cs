/*
 * Parameterless callback signature for a move speed settled notification.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBMoveSpeedSettledHandler();
}
