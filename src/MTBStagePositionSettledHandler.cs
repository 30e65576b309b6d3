/*
 * Callback signature passing settled X and Y positions as two Hashtables.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBStagePositionSettledHandler(Hashtable xPositions, Hashtable yPositions);
}
