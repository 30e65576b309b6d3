/*
 * Stage move control mode: Default is 0, RequiresStageMove is 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52028DC-98DD-45AE-ADE4-28826E877274")]
    public enum MTBStageMoveControlModes
    {
        Default = 0,
        RequiresStageMove = 1
    }
}
