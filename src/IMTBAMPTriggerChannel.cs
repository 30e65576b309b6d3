using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBAMPTriggerChannel
	///
	///
	///     The interface MTBAMPTriggerChannel is a device wrapper that gives access to the AMP.trigger
	///
	/// @{
	/// </summary>
	[Guid("E52027E8-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAMPTriggerChannel
	{
		/// <summary>
		///
		///     Function SetInputSelection
		///
		///
		///     This function is used to set the Input selection from which the Channel triggers the outputs.
		///
		///
		/// </summary>
		/// <param name="input">
		///     Input of the Channel (1-12)
		/// </param>
		bool SetInputSelection( byte input);

		/// <summary>
		///
		///     Function SetInputSelection with client ID param
		///
		///
		///     This function is used to set the Input selection from which the Channel triggers the outputs.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="input">
		///     Input of the Channel (1-12)
		/// </param>
		bool SetInputSelection( string clientID, byte input);

		/// <summary>
		///
		///     Function GetInputSelection
		///
		///
		///     This function is used to get the Input selection from which the Channel triggers the outputs.
		///
		///
		/// </summary>
		/// <returns>
		/// On success, it returns the Input of the Channel (1-12). In case of an error, -1 will be returned.
		/// </returns>
		int GetInputSelection();

		/// <summary>
		///
		/// Function MTBInputSelectionChanged
		///
		/// Event called when the Input of the channel changed.
		///
		/// </summary>
		event MTBAMPTriggerChannelInputSelectionChangedHandler MTBInputSelectionChangedEvent;

		/// <summary>
		///
		///     Sets the edge mode configuration of the signal.
		///
		///     This function sets the edge mode configuration of the signal.
		///
		///
		/// </summary>
		/// <param name="signalEdge">
		///     The signal edge
		///     <br>
		///     0 == MTB_AMP_TRIGGER_EDGE_DETECTION_RISING,
		///     <br>
		///     1 == MTB_AMP_TRIGGER_EDGE_DETECTION_FALLING,
		///     <br>
		///     2 == MTB_AMP_TRIGGER_EDGE_DETECTION_RISING_FALLING
		/// </param>
		/// <param name="pulseDuration">
		///     Pulse duration of the signal (in microsec)
		/// </param>
		/// <param name="pulseDelay">
		///     Pulse delay of the signal (in microsec)
		/// </param>
		bool SetEdgeModeConfiguration( MTBAMPTriggerEdgeDetection signalEdge, uint pulseDuration, uint pulseDelay);

		/// <summary>
		///
		///     Sets the edge mode configuration of the signal with client ID param
		///
		///     This function sets the edge mode configuration of the signal.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="signalEdge">
		///     The signal edge
		///     <br>
		///     0 == MTB_AMP_TRIGGER_EDGE_DETECTION_RISING,
		///     <br>
		///     1 == MTB_AMP_TRIGGER_EDGE_DETECTION_FALLING,
		///     <br>
		///     2 == MTB_AMP_TRIGGER_EDGE_DETECTION_RISING_FALLING
		/// </param>
		/// <param name="pulseDuration">
		///     Pulse duration of the signal (in microsec)
		/// </param>
		/// <param name="pulseDelay">
		///     Pulse delay of the signal (in microsec)
		/// </param>
		bool SetEdgeModeConfiguration( string clientID, MTBAMPTriggerEdgeDetection signalEdge, uint pulseDuration,
			uint pulseDelay);

		/// <summary>
		///
		///     Gets the edge mode configuration of the signal.
		///
		///     This function gets the edge mode configuration of the signal.
		///
		///
		/// </summary>
		/// <param name="signalEdge">
		///     Pointer on the signal edge
		///     <br>
		///     0 == MTB_AMP_TRIGGER_EDGE_DETECTION_RISING,
		///     <br>
		///     1 == MTB_AMP_TRIGGER_EDGE_DETECTION_FALLING,
		///     <br>
		///     2 == MTB_AMP_TRIGGER_EDGE_DETECTION_RISING_FALLING
		/// </param>
		/// <param name="pulseDuration">
		///     Pointer of the pulse duration of the signal (in microsec)
		/// </param>
		/// <param name="pulseDelay">
		///     Pointer of the pulse delay of the signal (in microsec)
		/// </param>
		void GetEdgeModeConfiguration( out MTBAMPTriggerEdgeDetection signalEdge, out uint pulseDuration,
			out uint pulseDelay);

		/// <summary>
		///
		/// Function MTBEdgeModeConfigurationChanged
		///
		/// Event called when the edge mode configuration of the signal changed.
		///
		/// </summary>
		event MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler MTBEdgeModeConfigurationChangedEvent;
	} // interface IMTBAMPTriggerChannel

	/// <summary>
	///
	///     Interface IMTBAMPTriggerChannelEvents
	///
	///
	///     Event interface of the AMP.trigger channel
	///
	/// </summary>
	[Guid("E52027EB-98DD-45AE-ADE4-28826E877274")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBAMPTriggerChannelEvents
	{
		/// <summary>
		/// DispIds identify these events to IDispatch clients and must stay fixed.
		/// </summary>
		[DispId(1)]
		void MTBInputSelectionChangedEvent( int input);

		/// <summary>
		/// DispId 2 carries the same three values as GetEdgeModeConfiguration.
		/// </summary>
		[DispId(2)]
		void MTBEdgeModeConfigurationChangedEvent( MTBAMPTriggerEdgeDetection signalEdge, uint pulseDuration,
			uint pulseDelay);
	} // interface IMTBAMPTriggerChannelEvents
}

/// @}PANDA_API
