/*
 * Zoom component built on the servo, move and continual interfaces; it adds a vignetting-free
 * limit that is queried per unit, together with its change event.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202773-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBZoom : IMTBServo, IMTBMove, IMTBContinual, IMTBComponent, IMTBBase, IMTBIdent
    {
        bool HasVignettingFreeLimit { get; }
        double GetVignettingFreeLimit(string unit);
        event MTBZoomVignettingFreeLimitChangedHandler MTBVignettingFreeLimitChangedEvent;
    }
}
