using System;
using System.Runtime.InteropServices;
using log4net;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBAMPTrigger
	///
	///
	///     The interface MTBAMPTrigger is a device wrapper that gives access to the AMP.trigger
	///
	/// @{
	/// </summary>
	[Guid("E520282D-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAMPTrigger : IMTBComponent
	{
		/// <summary>
		///
		///     Function Reset
		///
		///
		///     Called to restore the plugin to the initial state.
		///
		///
		/// </summary>
		void Reset();

		/// <summary>
		///
		///     Function Reset with client ID param
		///
		///
		///     Called to restore the plugin to the initial state.
		///
		///
		/// </summary>
		void Reset( string clientID);

		/// <summary>
		///
		///     Returns the number of inputs
		///
		///     This function returns the number of inputs in the current plugin.
		///
		///
		/// </summary>
		int NumberOfInputs
		{
			// The input, channel and output counts are read-only and describe the connected box.
			get;
		} // NumberOfInputs

		/// <summary>
		///
		///     Returns the number of channels
		///
		///     This function returns the number of channels in the current plugin.
		///
		///
		/// </summary>
		int NumberOfChannels
		{
			get;
		} // NumberOfChannels

		/// <summary>
		///
		///     Returns the number of outputs
		///
		///     This function returns the number of outputs in the current plugin.
		///
		///
		/// </summary>
		int NumberOfOutputs
		{
			get;
		} // NumberOfOutputs

		/// <summary>
		///
		///     Property Channels
		///
		///
		///     Returns an array of all available channels (read-only).
		///
		///
		/// </summary>
		IMTBAMPTriggerChannel[] Channels
		{
			// Read-only array with one entry per channel.
			get;
		} // Channels

		/// <summary>
		///
		///     Property Outputs
		///
		///
		///     Returns an array of all available outputs (read-only).
		///
		///
		/// </summary>
		IMTBAMPTriggerOutput[] Outputs
		{
			// Read-only array with one entry per output.
			get;
		} // Outputs
	} // interface IMTBAMPTrigger
} // namespace ZENLELIO.MTB.API

/// @}PANDA_API
