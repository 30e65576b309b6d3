/*
 * Describes a virtual reflector as a combination of five changers: emission, beamsplitter,
 * internal excitation, external excitation and reflector. For each changer it gives the changer
 * ID, the element ID and an int position, all read-only. It is itself a changer element with an
 * identity.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202870-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBVirtualReflector : IMTBChangerElement, IMTBIdent
    {
        // EmissionChanger

        string EmissionChangerID { get; }
        string EmissionChangerElementID { get; }
        int EmissionChangerPosition { get; }

        // BeamsplitterChanger

        string BeamsplitterChangerID { get; }
        string BeamsplitterChangerElementID { get; }
        int BeamsplitterChangerPosition { get; }

        // InternalExcitationChanger

        string InternalExcitationChangerID { get; }
        string InternalExcitationChangerElementID { get; }
        int InternalExcitationChangerPosition { get; }

        // ExternalExcitationChanger

        string ExternalExcitationChangerID { get; }
        string ExternalExcitationChangerElementID { get; }
        int ExternalExcitationChangerPosition { get; }

        // ReflectorChanger

        string ReflectorChangerID { get; }
        string ReflectorChangerElementID { get; }
        int ReflectorChangerPosition { get; }
    }
}
