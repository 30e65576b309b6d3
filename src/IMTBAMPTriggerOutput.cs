using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBAMPTriggerOutput
	///
	///
	///     The interface MTBAMPTriggerOutput is a device wrapper that gives access to the AMP.trigger
	///
	/// @{
	/// </summary>
	[Guid("E52027E9-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAMPTriggerOutput
	{
		/// <summary>
		///
		///     Sets the input signal mode of the output
		///
		///     This function sets the way how the into trigger input should trigger
		///
		/// </summary>
		/// <param name="inputSignalMode">
		///     How should the input trigger the output
		///     @code
		///     enum MTBAMPTriggerInput
		///     {
		///     MTB_AMP_TRIGGER_INPUT_ALWAYS_ON = 0,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_OR = 1,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_AND = 2,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_XOR = 3,
		///     MTB_AMP_TRIGGER_INPUT_DIRECT_INPUT = 4
		/// }
		///     @endcode
		/// </param>
		bool SetInputSignalMode( MTBAMPTriggerInput inputSignalMode);

		/// <summary>
		///
		///     Sets the input signal mode of the output with client id param
		///
		///     This function sets the way how the into trigger input should trigger
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="inputSignalMode">
		///     How should the input trigger the output
		///     @code
		///     enum MTBAMPTriggerInput
		///     {
		///     MTB_AMP_TRIGGER_INPUT_ALWAYS_ON = 0,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_OR = 1,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_AND = 2,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_XOR = 3,
		///     MTB_AMP_TRIGGER_INPUT_DIRECT_INPUT = 4
		///     }
		///     @endcode
		/// </param>
		bool SetInputSignalMode( string clientID, MTBAMPTriggerInput inputSignalMode);

		/// <summary>
		///
		///     Gets the input signal mode of the output
		///
		///     This function gets the way how the into trigger input triggers the channel
		///
		///
		/// </summary>
		/// <returns>
		///     How should the input trigger the output
		///     @code
		///     enum MTBAMPTriggerInput
		///     {
		///     MTB_AMP_TRIGGER_INPUT_ALWAYS_ON = 0,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_OR = 1,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_AND = 2,
		///     MTB_AMP_TRIGGER_INPUT_ALL_CHANNEL_XOR = 3,
		///     MTB_AMP_TRIGGER_INPUT_DIRECT_INPUT = 4
		///     }
		///     @endcode
		/// </returns>
		MTBAMPTriggerInput GetInputSignalMode();

		/// <summary>
		///
		/// Function MTBInputSignalModeChanged
		///
		/// Event called when the input signal mode of the output changed
		///
		/// </summary>
		event MTBAMPTriggerOutputInputSignalModeChangedHandler MTBInputSignalModeChangedEvent;

		/// <summary>
		///
		///     Change the inverting flag of the output signal
		///
		///     This function sets the inverting flag of the output
		///
		/// </summary>
		/// <param name="invert">
		///     Inverting flag of the output Signal: true = signal inversion activated, false = signal inversion deactivated
		/// </param>
		bool SetInvertSignal( bool invert);

		/// <summary>
		///
		///     Change the inverting flag of the output signal with client ID param
		///
		///     This function sets the inverting flag of the output
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="invert">
		///     Inverting flag of the output Signal: true = signal inversion activated, false = signal inversion deactivated
		/// </param>
		bool SetInvertSignal( string clientID, bool invert);

		/// <summary>
		///
		///     Get the inverting flag of the output signal
		///
		///     This function gets the inverting flag of the output
		///
		/// </summary>
		/// <returns>
		///     true = signal inversion activated,
		///     false = signal inversion deactivated
		/// </returns>
		bool GetInvertSignal();

		/// <summary>
		///
		/// Function MTBInvertSignalChanged
		///
		/// Event called when the inverting flag of the output signal changed
		///
		/// </summary>
		event MTBAMPTriggerOutputInvertSignalChangedHandler MTBInvertSignalChangedEvent;

		/// <summary>
		///
		///     Sets the direct input signal
		///
		///     This function change the direct input signal of the output.
		///
		/// </summary>
		/// <param name="input">
		///     the direct input signal of the output (0 to (2^31)-1)
		/// </param>
		bool SetDirectInput( byte input);

		/// <summary>
		///
		///     Sets the direct input signal with client ID param
		///
		///     This function change the direct input signal of the output.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="input">
		///     the direct input signal of the output (0 to (2^31)-1)
		/// </param>
		bool SetDirectInput( string clientID, byte input);

		/// <summary>
		///
		///     Gets the direct input signal
		///
		///     This function get the direct input signal of the output.
		///
		/// </summary>
		/// <returns>
		///     the direct input signal of the output (0 to (2^31)-1)
		/// </returns>
		byte GetDirectInput();

		/// <summary>
		///
		/// Function MTBDirectInputChanged
		///
		/// Event called when the direct input signal changed.
		///
		/// </summary>
		event MTBAMPTriggerOutputDirectInputChangedHandler MTBDirectInputChangedEvent;

		/// <summary>
		///
		///     Sets the channel input signal
		///
		///     This function change the channel input signal of the output.
		///
		/// </summary>
		/// <param name="operation">
		///     The channel operation mode:
		///     @code
		///     enum MTBAMPTriggerMaskOperation
		///     {
		///     MTB_AMP_TRIGGER_MASK_OPERATION_AND = 0,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NAND = 1,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_OR = 2,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NOR = 3,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_XOR = 4,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NXOR = 5,
		///     };
		///     @endcode
		/// </param>
		/// <param name="mask">
		///     The channel mask [Bit 0 = 'A', ..., Bit 11 = 'L']
		/// </param>
		bool SetChannelInput( MTBAMPTriggerMaskOperation operation, ushort mask);

		/// <summary>
		///
		///     Sets the channel input signal with client ID param
		///
		///     This function change the channel input signal of the output.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		/// <param name="operation">
		///     The channel operation mode:
		///     @code
		///     enum MTBAMPTriggerMaskOperation
		///     {
		///     MTB_AMP_TRIGGER_MASK_OPERATION_AND = 0,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NAND = 1,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_OR = 2,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NOR = 3,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_XOR = 4,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NXOR = 5,
		///     };
		///     @endcode
		/// </param>
		/// <param name="mask">
		///     The channel mask [Bit 0 = 'A', ..., Bit 11 = 'L']
		/// </param>
		bool SetChannelInput( string clientID, MTBAMPTriggerMaskOperation operation, ushort mask);

		/// <summary>
		///
		///     Gets the channel input signal
		///
		///     This function get the channel input signal of the output.
		///
		/// </summary>
		/// <param name="operation">
		///     The channel operation mode:
		///     @code
		///     enum MTBAMPTriggerMaskOperation
		///     {
		///     MTB_AMP_TRIGGER_MASK_OPERATION_AND = 0,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NAND = 1,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_OR = 2,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NOR = 3,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_XOR = 4,
		///     MTB_AMP_TRIGGER_MASK_OPERATION_NXOR = 5,
		///     };
		///     @endcode
		/// </param>
		/// <returns>
		///     The channel mask [Bit 0 = 'A', ..., Bit 11 = 'L']
		/// </returns>
		ushort GetChannelInput( MTBAMPTriggerMaskOperation operation);

		/// <summary>
		///
		/// Function MTBChannelInputChanged
		///
		/// Event called when the channel input signal changed.
		///
		/// </summary>
		event MTBAMPTriggerOutputChannelInputChangedHandler MTBChannelInputChangedEvent;
	} // interface IMTBAMPTriggerOutput

	/// <summary>
	///
	///     Interface IMTBAMPTriggerOutputEvents
	///
	///
	///     Event interface of the AMP.trigger output
	///
	/// </summary>
	[Guid("E52027EC-98DD-45AE-ADE4-28826E877274")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBAMPTriggerOutputEvents
	{
		/// <summary>
		/// DispIds are fixed for IDispatch clients. The order of the entries here differs from the
		/// order of the events in IMTBAMPTriggerOutput, and only the DispId counts.
		/// </summary>
		[DispId(1)]
		void MTBInputSignalModeChangedEvent( MTBAMPTriggerInput inputSignalMode);

		/// <summary>
		/// The input is a byte here, so only 0 to 255 can be carried, whatever the documented
		/// range.
		/// </summary>
		[DispId(2)]
		void MTBDirectInputChangedEvent( byte input);

		/// <summary>
		/// The mask uses bits 0 to 11 for channels A to L, so the upper four bits of the ushort are
		/// left over.
		/// </summary>
		[DispId(3)]
		void MTBChannelInputChangedEvent( MTBAMPTriggerMaskOperation operation, ushort mask);

		/// <summary>
		/// Raised with the new inversion flag.
		/// </summary>
		[DispId(4)]
		void MTBInvertSignalChangedEvent( bool invert);
	} // interface IMTBAMPTriggerOutputEvents
}

/// @}PANDA_API
