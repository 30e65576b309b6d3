/*
 * Declares a changer element with identity exposing a read-only bool InOut state.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E520283A-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBInOutState : IMTBChangerElement, IMTBIdent
    {
        bool InOut { get;}
    }
}
