/*
 * Declares a changer element with identity that reports whether the front lens is swung in.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E5202742-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBFrontLens : IMTBChangerElement, IMTBIdent
    {
        bool SwungIn { get; }
    }
}
