/*
 * Declares a changer element with identity that exposes a read-only bool HighLow state.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E52028A1-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBHighLowState : IMTBChangerElement, IMTBIdent
    {
        bool HighLow { get; }
    }
}
