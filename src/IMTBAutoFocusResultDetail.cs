/*
 * Exposes the outcome of an autofocus run as one read-only result value, passed along with the
 * finished event.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    [System.Runtime.InteropServices.GuidAttribute("E52028CF-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBAutoFocusResultDetail
    {
        MTBAutoFocusResultType Result { get; }
    }
}
