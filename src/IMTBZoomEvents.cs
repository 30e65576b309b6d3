/*
 * Dispatch event interface that reports a changed vignetting-free limit as a Hashtable under
 * DispId 1.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202784-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBZoomEvents
    {
        [DispId(1)]
        void MTBVignettingFreeLimitChangedEvent(Hashtable limits);
    }
}
