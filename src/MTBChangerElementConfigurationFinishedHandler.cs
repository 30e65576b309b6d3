/*
 * Parameterless callback signalling that a changer element's configuration finished.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBChangerElementConfigurationFinishedHandler();
}
