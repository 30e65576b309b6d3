/*
 * Declares a changer element with identity that reports its current MTBImmersionState.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E5202872-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBImmersionState : IMTBChangerElement, IMTBIdent
    {
        MTBImmersionState ImmersionState { get; }
    }
}
