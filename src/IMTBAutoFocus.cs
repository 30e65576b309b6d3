using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBAutoFocus
	///
	///
	///     The interface IMTBAutoFocus is a device wrapper that gives access to the Autofocus
	///
	/// @{
	/// </summary>
	[Guid("E5202826-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocus : IMTBAutoFocusSimple
	{
		/// <summary>
		///
		///     Function FocusPeriodically only with trigger focus set to off
		///
		///
		/// </summary>
		/// <param name="onOff">
		///     Enumeration MTBOnOff
		///     <br> MTB_OFF: 	No Autofocus operation is triggered
		///     <br> MTB_ON:    Autofocus operation is repeated after specified period
		/// </param>
		/// <returns>
		///     False is returned if an error was detected
		/// </returns>
		bool FocusPeriodically( MTBOnOff onOff);

		/// <summary>
		///
		///     Function FocusPeriodically including trigger focus set to off
		///
		///
		/// </summary>
		/// <param name="onOff">
		///     Enumeration MTBOnOff
		///     <br> MTB_OFF: 	No Autofocus operation is triggered
		///     <br> MTB_ON:	Autofocus operation is repeated after specified period
		/// </param>
		/// <returns>
		///     False is returned if an error was detected
		/// </returns>
		bool FocusPeriodically( MTBOnOff onOff, double period);

		/// <summary>
		///
		///     Function GetFocusPeriodicallyOnOff
		///
		///     This function returns a flag which specifies whether the autofocus should trigger continuously.
		///
		///
		/// </summary>
		/// <param name="reason">
		///     When the returned flag is MTB_OFF, this parameter gives the reason for it:
		///     <br> MTB_AUTOFOCUS_RESULT_TYPE_SUCCEEDED: No reason, continuous autofocus has normally stopped
		///     <br> other than MTB_AUTOFOCUS_RESULT_TYPE_SUCCEEDED: Continuous focus has been stopped due to an error
		/// </param>
		/// <returns>
		///     Enumeration MTBOnOff
		///     <br> MTB_OFF: No repeated Autofocus operations are triggered
		///     <br> MTB_ON: Repeated Autofocus operation are trigered
		/// </returns>
		MTBOnOff GetFocusPeriodicallyOnOff( out MTBAutoFocusResultType reason);

		/// <summary>
		///
		///     Property Period
		///
		///
		///     This property allows to set the Autofocus operation period when FocusPeriodically is called with mode MTB_ON.
		///
		///
		/// </summary>
		double Period
		{
			// Period is only used while FocusPeriodically is MTB_ON.
			get;
			// Setting it raises MTBPeriodChangedEvent.
			set;
		}

		/// <summary>
		///
		///     Function MTBPeriodicallyOnOffChanged
		///
		///
		///     This event is raised when the OnOff parameter changed
		///
		///
		/// </summary>
		event MTBAutoFocusPeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent;

		/// <summary>
		///
		///     Function MTBPeriodChanged
		///
		///
		///     This event is raised when the period parameter changed
		///
		///
		/// </summary>
		event MTBAutoFocusPeriodChangedHandler MTBPeriodChangedEvent;

		/// <summary>
		///
		///     Property SignalQuality
		///
		///
		///     Property SignalQuality returns the autofocus signal quality.
		///
		///
		/// </summary>
		byte SignalQuality
		{
			// Returned as a byte, so values range from 0 to 255.
			get;
		}

		/// <summary>
		///
		///     Function MTBAutoFocusCycleFinished
		///
		///
		///     Event notifies repeated autofocus is interrupted, current autofocus cycle is finished.
		///
		///
		/// </summary>
		event MTBAutoFocusCycleFinishedHandler MTBAutoFocusCycleFinishedEvent;

		/// <summary>
		///
		///     Function GetOperationMode
		///
		///
		///     Returns the operation mode of the autofocus.
		///
		///
		/// </summary>
		MTBAutoFocusOperationMode GetOperationMode();

		/// <summary>
		///
		///     Function SetOperationMode
		///
		///
		///     Sets the operation mode of the autofocus.
		///
		///
		/// </summary>
		bool SetOperationMode( MTBAutoFocusOperationMode mode);

		/// <summary>
		///
		///     Function SetOperationMode with client ID param
		///
		///
		///     Sets the operation mode of the autofocus.
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SetOperationMode( string clientID, MTBAutoFocusOperationMode mode);

		/// <summary>
		///
		/// Function MTBOperationModeChanged
		///
		/// Event called when the operation mode of the autofocus changed.
		///
		/// </summary>
		event MTBAutoFocusOperationModeChangedHandler MTBOperationModeChangedEvent;

		/// <summary>
		///
		///     Function GetSpecimenType
		///
		///
		///     Returns the specimen type
		///
		///
		/// </summary>
		MTBAutoFocusSpecimenType GetSpecimenType();

		/// <summary>
		///
		///     Function SetSpecimenType
		///
		///
		///     Sets the current specimen type
		///
		///
		/// </summary>
		bool SetSpecimenType( MTBAutoFocusSpecimenType specimenType);

		/// <summary>
		///
		///     Function SetSpecimenType with client ID param
		///
		///
		///     Sets the specimen type
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SetSpecimenType( string clientID, MTBAutoFocusSpecimenType specimenType);

		/// <summary>
		///
		/// Function MTBSpecimenTypeChanged
		///
		/// Event called when the specimen type changed.
		///
		/// </summary>
		event MTBAutoFocusSpecimenTypeChangedHandler MTBSpecimenTypeChangedEvent;

		/// <summary>
		///
		///     Propery AdditionalFocusPosition
		///
		///
		///     Property containing the current position of the additional focus drive
		///
		///
		/// </summary>
		double AdditionalFocusPosition
		{
			// Read-only. Changes arrive through MTBAdditionalFocusPositionChangedEvent.
			get;
		}

		/// <summary>
		///
		///     Function MTBAdditionalFocusPositionChanged
		///
		///
		///     Function is called when the MTBAdditionalFocusPosition property has been changed
		///
		///
		/// </summary>
		event MTBAutoFocusAdditionalFocusPositionChangedHandler MTBAdditionalFocusPositionChangedEvent;

		/// <summary>
		///
		///     Function SetFocusPositionOffsetForCurrentPosition
		///
		///
		///     Function to set the autofocus offset using the current position of the additional focus drive
		///
		///
		/// </summary>
		bool SetFocusPositionOffsetForCurrentPosition( MTBCmdSetModes mode);

		/// <summary>
		///
		///     Function SetFocusPositionOffsetForCurrentPosition with parameter beam path timeout
		///
		///
		///     Function to set the autofocus offset using the current position of the additional focus drive
		///
		///
		/// </summary>
		bool SetFocusPositionOffsetForCurrentPosition( MTBCmdSetModes mode, int timeout);

		/// <summary>
		///
		///     Function SetFocusPositionOffsetForCurrentPosition with parameter client ID
		///
		///
		///     Function to set the autofocus offset using the current position of the additional focus drive
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SetFocusPositionOffsetForCurrentPosition( string clientID, MTBCmdSetModes mode);

		/// <summary>
		///
		///     Function SetFocusPositionOffsetForCurrentPosition with parameter beam path timeout and client ID
		///
		///
		///     Function to set the autofocus offset using the current position of the additional focus drive
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SetFocusPositionOffsetForCurrentPosition( string clientID, MTBCmdSetModes mode, int timeout);

		/// <summary>
		///
		///     Function SetFocusPositionOffset
		///
		///
		///     Function to set the autofocus offset using the passed offset
		///
		///
		/// </summary>
		bool SetFocusPositionOffset( MTBCmdSetModes mode, double offset, string unit);

		/// <summary>
		///
		///     Function SetFocusPositionOffset with parameter beam path timeout
		///
		///
		///     Function to set the autofocus offset using the passed offset
		///
		///
		/// </summary>
		bool SetFocusPositionOffset( MTBCmdSetModes mode, double offset, string unit, int timeout);

		/// <summary>
		///
		///     Function SetFocusPositionOffset with parameter client ID
		///
		///
		///     Function to set the autofocus offset using the passed offset
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SetFocusPositionOffset( string clientID, MTBCmdSetModes mode, double offset, string unit);

		/// <summary>
		///
		///     Function SetFocusPositionOffset with parameter beam path timeout and client ID
		///
		///
		///     Function to set the autofocus offset using the passed offset
		///
		///
		/// </summary>
		/// <param name="clientID">
		///     Unique Id of the calling client. Only the client can change its client ID
		/// </param>
		bool SetFocusPositionOffset( string clientID, MTBCmdSetModes mode, double offset, string unit, int timeout);

		/// <summary>
		///
		///     Function GetFocusPositionOffset
		///
		///     Function to retrieve the autofocus offset
		///
		/// </summary>
		double GetFocusPositionOffset( string unit);

		/// <summary>
		///
		///     Function MTBFocusPositionOffsetChanged
		///
		///
		///     Function is called when the MTBFocusPositionOffset property has been changed
		///
		///
		/// </summary>
		event MTBAutoFocusFocusPositionOffsetChangedHandler MTBFocusPositionOffsetChangedEvent;

		/// <summary>
		///
		///     Property MountingAngle
		///
		///     This property sets the mounting angle of the camera
		///
		///
		/// </summary>
		double MountingAngle
		{
			// The mounting angle of the camera.
			get;
			// Setting it raises MTBMountingAngleChangedEvent.
			set;
		}

		/// <summary>
		///
		/// Function MTBMountingAngleChanged
		///
		/// Event called when the property mounting angle changed.
		///
		/// </summary>
		event MTBAutoFocusMountingAngleChangedHandler MTBMountingAngleChangedEvent;
	} // interface IMTBAutoFocus
}

/// @}PANDA_API
