/*
 * Callback carrying the changed autofocus stage start positions as separate X and Y Hashtables.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBAutoFocusStageStartPositionChangedHandler(Hashtable startPositionsX, Hashtable startPositionsY);
}
