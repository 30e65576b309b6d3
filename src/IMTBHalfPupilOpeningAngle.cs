/*
 * Declares a changer element with identity that exposes a read-only opening angle as a double.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E5202840-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBHalfPupilOpeningAngle : IMTBChangerElement, IMTBIdent
    {
        double OpeningAngle { get;}
    }
}
