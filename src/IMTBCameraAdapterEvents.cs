using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// COM compatible interface, that represents MTB camera adapter events. It serves
    /// to receive camera adapter changed events sent from MTB. Implement this interface
    /// from a 'plain' c# class and register your event handler methods with the MTB.
    /// </summary>
    [
      Guid("ECE98784-4E0E-42eb-8A82-0B8771A2C3CA"),
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
    ]
    public interface IMTBCameraAdapterEvents
    {
        /// <summary>
        /// Notifies you about a changing camera identifier; the camera Id identifies the type of the
        /// active camera. 
        /// </summary>
        /// <param name="cameraID">current camera identifier</param>
        [DispId(1)]
        void MTBCameraIDChangedEvent(string cameraID);
    }
}
