/*
 * Trigger edge choice: RisingEdge is the zero default, FallingEdge is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202765-98DD-45AE-ADE4-28826E877274")]
    public enum MTBTriggerEdgeDetection
    {
        RisingEdge = 0,
        FallingEdge = 1
    }

}
