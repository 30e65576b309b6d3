/*
 * Callback signature reporting whether the objective correction controller is applied.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveCorrControllerIsAppliedHandler(bool isApplied);
}
