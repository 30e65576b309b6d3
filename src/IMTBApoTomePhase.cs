using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBApoTomePhase
	///
	///
	///     The interface MTBApoTomePhase is a device wrapper that gives access to the ApoTome Phase device
	///
	/// @{
	/// </summary>
	[Guid("E5202760-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBApoTomePhase : IMTBApoTomeServo
	{
		/// <summary>
		///
		///     Function MTBPhaseWobbleChanged
		///
		///
		///     Event called when the phase wobble parameters change
		///
		///
		/// </summary>
		event MTBApoTomePhaseWobbleChangedHandler MTBPhaseWobbleChangedEvent;

		/// <summary>
		///
		///     Function GetPhaseWobble
		///
		///
		///     Function GetPhaseWobble returns the phase wobble parameters
		///
		///
		/// </summary>
		/// <param name="speed">
		///     The phase wobble speed ranging from 1 to 100
		/// </param>
		/// <param name="minPosition">
		///     The minimal wobble position
		/// </param>
		/// <param name="maxPosition">
		///     The maximal wobble position
		/// </param>
		void GetPhaseWobble( out int speed, out double minPosition, out double maxPosition);

		/// <summary>
		///
		///     Function SetPhaseWobble
		///
		///
		///     Function SetPhaseWobble sets the phase wobble parameters
		///
		///
		/// </summary>
		/// <param name="speed">
		///     The phase wobble speed ranging from 1 to 100
		/// </param>
		/// <param name="minPosition">
		///     The minimal wobble position
		/// </param>
		/// <param name="maxPosition">
		///     The maximal wobble position
		/// </param>
		bool SetPhaseWobble( int speed, double minPosition, double maxPosition);

		/// <summary>
		///
		///     Function SetPhaseWobble with client ID param
		///
		///
		///     Function SetPhaseWobble sets the phase wobble parameters
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="speed">
		///     The phase wobble speed ranging from 1 to 100
		/// </param>
		/// <param name="minPosition">
		///     The minimal wobble position
		/// </param>
		/// <param name="maxPosition">
		///     The maximal wobble position
		/// </param>
		bool SetPhaseWobble( string clientID, int speed, double minPosition, double maxPosition);
	} // interface IMTBApoTomePhase

	/// <summary>
	///
	///     Interface IMTBApoTomePhaseEvents
	///
	///
	///     Event interface of the ApoTome Phase device
	///
	/// </summary>
	[Guid("E5202761-98DD-45AE-ADE4-28826E877274")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBApoTomePhaseEvents
	{
		/// <summary>
		/// Same three values as GetPhaseWobble, with speed from 1 to 100.
		/// </summary>
		[DispId(1)]
		void MTBPhaseWobbleChangedEvent( int speed, double minPosition, double maxPosition);
	} // interface IMTBApoTomePhaseEvents
}

/// @}PANDA_API
