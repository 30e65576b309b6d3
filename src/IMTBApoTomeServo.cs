using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBApoTomeServo
	///
	///
	///     The interface MTBApoTomeServo is a device wrapper that gives access to the Microscope ApoTome Servo
	///
	/// @{
	/// </summary>
	[Guid("E520275D-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBApoTomeServo : IMTBServo
	{
		/// <summary>
		///
		///     Property MaxTriggerPositionListEntries
		///
		///
		///     Returns the maximum number of entries in the trigger position list
		///
		///
		/// </summary>
		int MaxTriggerPositionListEntries
		{
			// The upper bound for the length of the list passed to SetTriggerPositionList.
			get;
		}

		/// <summary>
		///
		///     Function GetTriggerPositionList
		///
		///
		///     Returns the trigger position list
		///
		///
		/// </summary>
		/// <param name="unit">
		///     Unit of the values in the list
		///     "mm" or "m" for meters
		///     "dm" for decimeters
		///     "cm" for centimeters
		///     "mic" or "Â µm" for micrometers
		///     "nm" for nanometers
		/// </param>
		/// <returns>
		///     The trigger position list as double Array
		/// </returns>
		double[] GetTriggerPositionList( string unit);

		/// <summary>
		///
		///     Function SetTriggerPositionList
		///
		///
		///     Function SetTriggerPositionList to sets the trigger position list
		///
		///
		/// </summary>
		/// <param name="list">
		///     The trigger position list
		/// </param>
		/// <param name="unit">
		///     Unit of the values in the list
		///     "mm" or "m" for meters
		///     "dm" for decimeters
		///     "cm" for centimeters
		///     "mic" or "Â µm" for micrometers
		///     "nm" for nanometers
		/// </param>
		bool SetTriggerPositionList( double[] list, string unit);

		/// <summary>
		///
		///     Function SetTriggerPositionList with client ID param
		///
		///
		///     Function SetTriggerPositionList to sets the trigger position list
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="list">
		///     The trigger position list
		/// </param>
		/// <param name="unit">
		///     Unit of the values in the list
		///     "mm" or "m" for meters
		///     "dm" for decimeters
		///     "cm" for centimeters
		///     "mic" or "Â µm" for micrometers
		///     "nm" for nanometers
		/// </param>
		bool SetTriggerPositionList( string clientID, double[] list, string unit);

		/// <summary>
		///
		///     Function MTBTriggerPositionListChanged
		///
		///     Event called when the trigger position list changed.
		///
		///
		/// </summary>
		event MTBApoTomeServoTriggerPositionListChangedHandler MTBTriggerPositionListChangedEvent;

		/// <summary>
		///
		///     Functions GetTriggerPositionListPointer
		///
		///     Returns the trigger position list pointer.
		///
		///
		/// </summary>
		/// <returns>
		///     The pointer to the current entry in the position list, which is actuall moved to
		/// </returns>
		int GetTriggerPositionListPointer();

		/// <summary>
		///
		///     Function SetTriggerPositionListPointer
		///
		///
		///     Function SetTriggerPositionListPointer to sets the trigger position list pointer
		///
		///
		/// </summary>
		/// <param name="pointer">
		///     The pointer to the current entry in the position list, which is acutally moved to
		/// </param>
		bool SetTriggerPositionListPointer( int pointer);

		/// <summary>
		///
		///     Function SetTriggerPositionListPointer with client ID param
		///
		///
		///     Function SetTriggerPositionListPointer to sets the trigger position list pointer
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="pointer">
		///     The pointer to the current entry in the position list, which is acutally moved to
		/// </param>
		bool SetTriggerPositionListPointer( string clientID, int pointer);

		/// <summary>
		///
		///     Function MTBTriggerPositionListPointerChanged
		///
		///
		///     Event called when the trigger position list pointer changed.
		///
		///
		/// </summary>
		event MTBApoTomeServoTriggerPositionListPointerChangedHandler MTBTriggerPositionListPointerChangedEvent;
	} // interface IMTBApoTomeServo

	/// <summary>
	///
	///     Interface IMTBApoTomeServoEvents
	///
	///
	///     Event interface of the Microscope ApoTome Servo
	///
	/// </summary>
	[Guid("E520275E-98DD-45AE-ADE4-28826E877274")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBApoTomeServoEvents
	{
		/// <summary>
		/// This event carries no data. Read the list again with GetTriggerPositionList.
		/// </summary>
		[DispId(1)]
		void MTBTriggerPositionListChangedEvent();

		/// <summary>
		/// Carries the new list pointer, as used by SetTriggerPositionListPointer.
		/// </summary>
		[DispId(2)]
		void MTBTriggerPositionListPointerChangedEvent( int pointer);
	} // interface IMTBApoTomeServoEvents
}

/// @}PANDA_API
