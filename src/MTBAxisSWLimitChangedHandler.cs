/*
 * Callback carrying changed software limits as a Hashtable; upper selects which bound changed.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBAxisSWLimitChangedHandler(bool upper, Hashtable limits);
}
