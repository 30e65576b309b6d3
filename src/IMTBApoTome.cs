using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBApoTome
	///
	///
	///     The interface MTBApoTome is a device wrapper that gives access to the Microscope ApoTome
	///
	/// @{
	/// </summary>
	[Guid("E5202758-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBApoTome : IMTBComponent
	{
		/// <summary>
		///
		///     Function getOperationState
		///
		///
		///     This property allows to get the ApoTome operation state.
		///
		///
		/// </summary>
		/// <returns>
		///     State of the ApoTome
		///     <br> 0: Ready = ApoTomeOperationState  MTB_APOTOME_OPERATION_STATE_READY,
		///     <br> 1: Error = ApoTomeOperationState  MTB_APOTOME_OPERATION_STATE_ERROR
		///     <br> 2: DarkSwitching =ApoTomeOperationState  MTB_APOTOME_OPERATION_STATE_DARK_SWITCHING
		///     <br> 3: NotCalibrated = ApoTomeOperationState  MTB_APOTOME_OPERATION_STATE_NOT_CALIBRATED
		/// </returns>
		MTBApoTomeOperationState OperationState
		{
			// Read-only. Changes are reported through MTBOperationStateChangedEvent.
			get;
		}

		/// <summary>
		///
		/// Function MTBOperationStateChanged
		///
		/// Event called when the operation state changed.
		///
		/// </summary>
		event MTBApoTomeOperationStateChangedHandler MTBOperationStateChangedEvent;

		/// <summary>
		///
		///     The Phase axis
		///
		///
		///     This properte allows to get the Phase servo axis.
		///
		///
		/// </summary>
		IMTBApoTomePhase Phase
		{
			// Phase and Focus are the two servo axes of the ApoTome.
			get;
		}

		/// <summary>
		///
		///     The Focus axis
		///
		///
		///     This properte allows to get the Focus servo axis.
		///
		///
		/// </summary>
		IMTBApoTomeFocus Focus
		{
			// The Focus axis, read-only like Phase.
			get;
		}

		/// <summary>
		///
		///     Function SWTrigger
		///
		///
		///     This method is used to send a software trigger to the ApoTome.
		///
		///
		/// </summary>
		bool SWTrigger();

		/// <summary>
		///
		///     Function SWTrigger with client ID param
		///
		///
		///     This method is used to send a software trigger to the ApoTome.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SWTrigger( string clientID);

		/// <summary>
		///
		///     Property HasGridRecognition
		///
		///
		///     This property allows to get information about whether the instrument can provide grid recognition.
		///
		///
		/// </summary>
		bool HasGridRecognition
		{
			// Check this before relying on Grid.
			get;
		}

		/// <summary>
		///
		///     Property Grid
		///
		///
		///     This property allows to get the current grid (lines per millimeter).
		///
		///
		/// </summary>
		double Grid
		{
			// Grid is in lines per millimetre, the same unit as IMTBApoTomeGrid.LinesPerMM.
			get;
		}

		/// <summary>
		///
		///     Function MTBGridChanged event
		///
		///     Event called when the codeplug property grid has been changed.
		///
		///
		/// </summary>
		event MTBApoTomeGridChangedHandler MTBGridChangedEvent;

		/// <summary>
		///
		///     Function getHWTriggerProperties
		///
		///
		///     This method allows to get information about the HW trigger properties of the instrument.
		///
		///
		/// </summary>
		/// <param name="channel">
		///     The channel the HW trigger is connected
		///     <br> channel will be set to -1 if there is no HW trigger
		/// </param>
		/// <param name="condition">
		///     The condition of the HW trigger
		///     <br> 0: RisingEdge
		///     <br> 1: FallingEdge
		///     <br> 2: RisingFallingEdge
		/// </param>
		void GetHWTriggerProperties( out int channel, out MTBTriggerEdgeDetection condition);

		/// <summary>
		///
		///     Function setHWTriggerProperties
		///
		///
		///     This method allows to set HW trigger properties of the instrument.
		///
		///
		/// </summary>
		/// <param name="channel">
		///     The channel used to connect the HW trigger
		///     <br>channel has to be set to -1 if there is no HW trigger
		/// </param>
		/// <param name="condition">
		///     The condition of the HW trigger
		///     <br> 0: RisingEdge
		///     <br> 1: FallingEdge
		///     <br> 2: RisingFallingEdge
		/// </param>
		bool SetHWTriggerProperties( int channel, MTBTriggerEdgeDetection condition);

		/// <summary>
		///
		/// Function SetHWTriggerProperties with client ID param
		///
		/// This function allows to set HW trigger properties of the instrument.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="channel">
		///     The channel used to connect the HW trigger
		///     <br>channel has to be set to -1 if there is no HW trigger
		/// </param>
		/// <param name="condition">
		///     The condition of the HW trigger
		///     <br> 0: RisingEdge
		///     <br> 1: FallingEdge
		///     <br> 2: RisingFallingEdge
		/// </param>
		bool SetHWTriggerProperties( string clientID, int channel, MTBTriggerEdgeDetection condition);

		/// <summary>
		///
		/// Property HasTrigger
		///
		/// This property allows to get information about whether the instrument can provide triggering.
		///
		///
		/// </summary>
		bool HasTrigger
		{
			// Check this before using the hardware trigger methods or SWTrigger.
			get;
		}
	} // interface IMTBApoTome

	/// <summary>
	///
	///     Interface IMTBApoTomeEvents
	///
	///
	///     Event interface of the Microscope ApoTome
	///
	/// </summary>
	[Guid("E520275C-98DD-45AE-ADE4-28826E877274")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBApoTomeEvents
	{
		/// <summary>
		/// DispIds must stay stable for IDispatch clients.
		/// </summary>
		[DispId(1)]
		void MTBOperationStateChangedEvent( MTBApoTomeOperationState state);

		[DispId(2)]
		void MTBGridChangedEvent( double grid);
	} // interface IMTBApoTomeEvents
}

/// @}PANDA_API
