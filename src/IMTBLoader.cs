using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// Loader interface
  /// </summary>
  [Guid("E5202879-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLoader : IMTBComponent
  {
    /// <summary>
    /// Number of magazines the device has.
    /// </summary>
    ushort NumberOfMagazines
    {
      // Magazines are numbered from 1, so valid numbers run from 1 to this count. For example, a
      // count of 3 gives 1, 2 and 3, and 0 names no magazine. GetLoadedContainerOrigination uses
      // 0xFFFF (65535) for "no slide loaded", and that is also a legal ushort, so test for it
      // before treating it as a magazine. GetMagazineOccupancy packs its result into one 32-bit
      // int. For example, 5 (binary 101) has bits 0 and 2 set, meaning samples are present at
      // those two positions. UnloadContainer's minimum timeout of 10000 ms is 10 seconds.
      // ResumeOnSuspension returns void, so its outcome has to be read elsewhere, for example
      // through GetIsSuspendedOnError.
      get;
    }

    /// <summary>
    /// Get the number of slots the magazine has, the first magazine starts with number 1.
    /// </summary>
    /// <param name="magazineNumber">the magazine number for which the slot number should be returned.</param>
    /// <returns>Number of slots</returns>
    ushort GetNumberOfSlots(ushort magazineNumber);

    /// <summary>
    /// Check if the magazine is inserted, the first magazine starts with number 1.
    /// </summary>
    /// <param name="magazineNumber">the magazine number for which the availability should be checked.</param>
    /// <returns>true if inserted, otherwise false</returns>
    bool GetMagazineAvailability(ushort magazineNumber);

    /// <summary>
    /// This event is triggered, when the inserted status of the magazine has changed.
    /// </summary>
    event MTBLoaderMagazineAvailabilityChangedHandler MTBMagazineAvailabilityChanged;

    /// <summary>
    /// Detect the presence of samples in the input magazine of the loader.
    /// The input magazine is selected by the parameter magazineNumber of the method.
    /// If the detection is in progress while this method is called, the method fails and returns false.
    /// </summary>
    /// <param name="magazineNumber">the magazine number for which the presence of samples should be detected.</param>
    /// <param name="slotNumber">the magazine´s slot number for which the presence of samples should be detected.</param>
    /// <param name="mode">specifies, if the call should be synchronous or asynchronous</param>
    /// <returns>true on success, otherwise false</returns>
    bool DetectMagazineOccupancy(ushort magazineNumber, ushort slotNumber, MTBCmdSetModes mode);

    /// <summary>
    /// Detect the presence of samples in the input magazine of the loader.
    /// The input magazine is selected by the parameter magazineNumber of the method.
    /// If the detection is in progress while this method is called, the method fails and returns false.
    /// </summary>
    /// <param name="magazineNumber">the magazine number for which the presence of samples should be detected.</param>
    /// <param name="slotNumber">the magazine´s slot number for which the presence of samples should be detected.</param>
    /// <param name="mode">specifies, if the call should be synchronous or asynchronous</param>
    /// <param name="timeout">specifies the timeout, how long the called should wait for the result </param>
    /// <returns>true on success, otherwise false</returns>
    bool DetectMagazineOccupancy(ushort magazineNumber, ushort slotNumber, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Perform sample position detection in the selected slot
    /// </summary>
    /// <param name="magazineNumber">the magazine number for which the presence of samples should be detected.</param>
    /// <param name="slotNumber">the magazine´s slot number for which the presence of samples should be detected.</param>
    /// <param name="occupancy">a bitmask with the results of the sample position detection, bit value of “1”means sample present.</param>
    /// <returns>true on success, otherwise false</returns>
    bool DetectMagazineOccupancy(ushort magazineNumber, ushort slotNumber, out int[] occupancy);

    /// <summary>
    /// Return the last result of the Occupancy Detection for a specific input magazine.
    /// </summary>
    /// <param name="magazineNumber">the magazine number for which the presence of samples should be detected.</param>
    /// <returns>the occupancy as stated above</returns>
    int GetMagazineOccupancy(ushort magazineNumber);

    /// <summary>
    /// This event is triggered, when the status of the magazine has changed.
    /// </summary>
    event MTBLoaderMagazineOccupancyChangedHandler MTBMagazineOccupancyChanged;

    /// <summary>
    /// Stop an occupancy detection, which was started from the hardware switch “OD”
    /// </summary>
    /// <returns>true on success, otherwise false</returns>
    bool StopMagazineOccupancyDetection();

    /// <summary>
    /// Return the magazine number and slot number of the currently loaded container.
    /// </summary>
    /// <param name="magazineNumber">The magazine number of the currently loaded slide. 0xFFFF if no slide is loaded.</param>
    /// <param name="slotNumber">The slot number of the currently loaded slide. 0xFFFF if no slide is loaded.</param>
    void GetLoadedContainerOrigination(out ushort magazineNumber, out ushort slotNumber);

    /// <summary>
    /// Loads the desired sample container to the microscope stage of the device.
    /// If there is another container already loaded on the stage, then it´s put back to the originating slot.
    /// </summary>
    /// <param name="magazineNumber">The magazine where the container is stored at</param>
    /// <param name="slotNumber">The slot of the magazine where the container is stored at</param>
    /// <param name="mode">specifies, if the call should be synchronous or asynchronous</param>
    /// <param name="timeout">specifies the timeout, how long the called should wait for the result </param>
    /// <returns>true on success, otherwise false</returns>
    bool LoadContainer(ushort magazineNumber, ushort slotNumber, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Loads the desired sample container to the microscope stage of the device.
    /// If there is another container already loaded on the stage, then it´s put back to the originating slot.
    /// </summary>
    /// <param name="magazineNumber">The magazine where the container is stored at</param>
    /// <param name="slotNumber">The slot of the magazine where the container is stored at</param>
    /// <param name="mode">specifies, if the call should be synchronous or asynchronous</param>
    /// <returns>true on success, otherwise false</returns>
    bool LoadContainer(ushort magazineNumber, ushort slotNumber, MTBCmdSetModes mode);

    /// <summary>
    /// Unload a loaded container from microscope stage back to the input or output magazine.
    /// </summary>
    /// <param name="mode">Specifies, if the call should be synchronous or asynchronous.</param>
    /// <param name="timeout">Timeout value in ms. Only for synchronous method calls. Minimum value = 10000 </param>
    /// <returns></returns>
    bool UnloadContainer(MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// Unload a loaded container from microscope stage back to the input or output magazine.
    /// </summary>
    /// <param name="mode">Specifies, if the call should be synchronous or asynchronous.</param>
    /// <returns></returns>
    bool UnloadContainer(MTBCmdSetModes mode);

    /// <summary>
    /// This event is triggered, when the status of the magazine has changed.
    /// </summary>
    event MTBLoaderContainerLoadHandler MTBContainerLoadEvent;

    /// <summary>
    /// Return the information if the loader is suspended (paused) because of an error. If so the reason of suspension is returned.
    /// </summary>
    /// <param name="error">if system is suspended provides the reason for this. If not, it provides the last error occurred.</param>
    /// <returns>true if system is suspended, otherwise false</returns>
    bool GetIsSuspendedOnError(out MTBExceptionCode error);

    /// <summary>
    /// Event that is fired to inform that the Loader finished an operation with an error.
    /// </summary>
    event MTBLoaderSuspendedOnErrorHandler MTBSuspendedOnErrorEvent;

    /// <summary>
    /// Continue the suspended loader operation, which was suspended because of an error.
    /// </summary>
    /// <param name="mode">Specifies, if the call should be synchronous or asynchronous.</param>
    void ResumeOnSuspension(MTBCmdSetModes mode);
  }
}
