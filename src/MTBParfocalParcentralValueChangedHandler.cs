/*
 * Callback signature passing component positions and a Hashtable of changed values.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBParfocalParcentralValueChangedHandler(int[] componentPositions, Hashtable values);
}
