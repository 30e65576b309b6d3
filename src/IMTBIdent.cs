/*
 * Declares the identity contract of name, unique name, configuration string and change flag. It
 * also declares an element interface without a Guid that refers back to such an identity.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E520270C-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBIdent
    {
        string Name { get; }
        string GetConfiguration();
        bool ConfigurationHasChanged { get; }
        string UniqueName { get; }
    }

    public interface IMTBIdentElement
    {
        IMTBIdent MTBIdentReference { get; }
    }
}
