using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// The MTB trigger modes. Trigger modes are bit coded and do not build an instance.
    /// TriggerOff and TriggerIn are mutually exclusive.
    /// </summary>
    [Guid("ECE987BE-4E0E-42eb-8A82-0B8771A2C3CA")]
    [Flags]
    public enum MTBAxisTriggerMode
    {
        /// <summary>
        /// MTB shall not trigger but receive polling messages from REM.
        /// </summary>
        TriggerOff = 0x00,
        /// <summary>
        /// MTB shall trigger on incoming message.
        /// </summary>
        TriggerIn = 0x01,
        /// <summary>
        /// MTB shall emit trigger messages on a list of distinct positions.
        /// </summary>
        TriggerOutOnListPosition = 0x02,
        /// <summary>
        /// MTB shall emit trigger messages on a regular unchangeable
        /// step interval. 
        /// </summary>
        TriggerOutOnStep = 0x04
    }

    /// <summary>
    /// The trigger interface provides access to the various trigger modes of the MTB.
    /// MTB supports trigger input (MTB is triggered by other MTB device)
    /// and trigger output (MTB starts new measurement in other MTB device).
    /// </summary>
    [Guid("ECE987BD-4E0E-42eb-8A82-0B8771A2C3CA")]
    public interface IMTBAxisTrigger
    {
        /// <summary>
        /// Returns available trigger modes of the connected MTB instrument.
        /// </summary>
        /// <value>
        /// Bit coded enumeration value to indicate all available modes
        /// </value>
        MTBAxisTriggerMode AvailableTriggerModes { get; }
        /// <summary>
        /// Returns the currently set trigger mode.
        /// </summary>
        /// <returns>
        /// Bit coded enumeration value to indicate all currently set modes
        /// </returns>
        MTBAxisTriggerMode GetTriggerMode();
        /// <summary>
        /// Sets the trigger mode for the reference axis (x or y)
        /// 
        /// Refer to <see cref="MTBAxisTriggerMode"/>
        /// for more detailed info about trigger modes.
        /// </summary>
        /// <param name="triggerMode">
        /// Bit coded enumeration value to indicate all modes that shall be set.
        /// </param>
        /// <param name="cmdSetMode">
        /// Indicates synchronous or asynchronous execution of this command.
        /// </param>
        /// <param name="timeout">
        /// Timeout in ms in case of synchronous execution.
        /// </param>
        /// <returns>Returns 'true' if the execution of the command was successful. In asynchronous
        /// mode the scripting command will be started only. 'false' indicates an error occured
        /// during initialisation of the execution.</returns>
        bool SetTriggerMode(MTBAxisTriggerMode triggerMode,
                            MTBCmdSetModes cmdSetMode, int timeout);
        /// <summary>
        /// Sets the trigger mode for the reference axis (x or y)
        /// 
        /// Refer to <see cref="MTBAxisTriggerMode"/>
        /// for more detailed info about trigger modes.
        /// </summary>
        /// <param name="triggerMode">
        /// Bit coded enumeration value to indicate all modes that shall be set.
        /// </param>
        /// <param name="cmdSetMode">
        /// Indicates synchronous or asynchronous execution of this command.
        /// </param>
        /// <returns>Returns 'true' if the execution of the command was successful. In asynchronous
        /// mode the scripting command will be started only. 'false' indicates an error occured
        /// during initialisation of the execution.</returns>
        bool SetTriggerMode(MTBAxisTriggerMode triggerMode,
                            MTBCmdSetModes cmdSetMode);
        /// <summary>
        /// Sets the trigger mode for the reference axis (x or y).
        /// 
        /// Refer to <see cref="MTBAxisTriggerMode"/>
        /// for more detailed info about trigger modes.
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="triggerMode">
        /// Bit coded enumeration value to indicate all modes that shall be set.
        /// </param>
        /// <param name="cmdSetMode">
        /// Indicates synchronous or asynchronous execution of this command.
        /// </param>
        /// <param name="timeout">
        /// Timeout in ms in case of synchronous execution.
        /// </param>
        /// <returns>Returns 'true' if the execution of the command was successful. In asynchronous
        /// mode the scripting command will be started only. 'false' indicates an error occured
        /// during initialisation of the execution.</returns>
        bool SetTriggerMode(string clientID, MTBAxisTriggerMode triggerMode,
                            MTBCmdSetModes cmdSetMode, int timeout);
        /// <summary>
        /// Sets the trigger mode for the reference axis (x or y).
        /// 
        /// Refer to <see cref="MTBAxisTriggerMode"/>
        /// for more detailed info about trigger modes.
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="triggerMode">
        /// Bit coded enumeration value to indicate all modes that shall be set.
        /// </param>
        /// <param name="cmdSetMode">
        /// Indicates synchronous or asynchronous execution of this command.
        /// </param>
        /// <returns>Returns 'true' if the execution of the command was successful. In asynchronous
        /// mode the scripting command will be started only. 'false' indicates an error occured
        /// during initialisation of the execution.</returns>
        bool SetTriggerMode(string clientID, MTBAxisTriggerMode triggerMode,
                            MTBCmdSetModes cmdSetMode);

        /// <summary>
        /// Returns the maximum allowed length of the trigger position list.
        /// </summary>
        /// <value>Maximum allowed length of the trigger position list.</value>
        int MaxTriggerPositionListLength { get; }
        /// <summary>
        /// Returns the length of the trigger position list.
        /// </summary>
        /// <value>Length of the trigger position list.</value>
        int TriggerPositionListLength { get; }
        /// <summary>
        /// Gets list of trigger positions.
        /// The maximum length of the list is 128.
        /// </summary>
        /// <param name="unit">unit which is used for the assigned and returned azis position values</param>
        /// <returns>double array with designated length of list of trigger positions.</returns>
        double[] GetTriggerPositionList(string unit);
        /// <summary>
        /// Sets list of trigger positions.
        /// The maximum length of the list is 128.
        /// </summary>
        /// <param name="list">double array with designated length of list of trigger positions.</param>
        /// <param name="unit">unit which is used for the assigned and returned azis position values</param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool SetTriggerPositionList(double[] list, string unit);
        /// <summary>
        /// Sets list of trigger positions.
        /// The maximum length of the list is 128.
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="list">double array with designated length of list of trigger positions.</param>
        /// <param name="unit">unit which is used for the assigned and returned azis position values</param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool SetTriggerPositionList(string clientID, double[] list, string unit);
        /// <summary>
        /// Gets entry of trigger position list.
        /// The maximum length of the list is 128, therefore valid index is 0..127
        /// </summary>
        /// <param name="index">the index of the trigger position list</param>
        /// <param name="unit">unit which is used for the assigned and returned azis position values</param>
        /// <returns>trigger position in meters.</returns>
        double GetTriggerPositionListEntry(int index, string unit);
        /// <summary>
        /// Sets entry of trigger position list.
        /// The maximum length of the list is 128, therefore valid index is 0..127
        /// </summary>
        /// <param name="index">the index of the trigger position list</param>
        /// <param name="entry">trigger position in meters.</param>
        /// <param name="unit">unit which is used for the assigned and returned azis position values</param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool SetTriggerPositionListEntry(int index, double entry, string unit);
        /// <summary>
        /// Sets entry of trigger position list.
        /// The maximum length of the list is 128, therefore valid index is 0..127
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="index">the index of the trigger position list</param>
        /// <param name="entry">trigger position in meters.</param>
        /// <param name="unit">unit which is used for the assigned and returned azis position values</param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool SetTriggerPositionListEntry(string clientID, int index, double entry, string unit);
        /// <summary>
        /// Clears complete current list of trigger positions.
        /// </summary>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool ClearTriggerPositionList();
        /// <summary>
        /// Clears complete current list of trigger positions.
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool ClearTriggerPositionList(string clientID);
        /// <summary>
        /// Gets the current position of trigger pointer indicating current position in the
        /// trigger position list.
        /// </summary>
        /// <returns>Gets trigger position list pointer.</returns>
        int GetTriggerPositionListPointer();
        /// <summary>
        /// Sets the position of trigger pointer (0 .. number of trigger positions)
        /// indicating current position in the trigger position list. To perform a reset of the list,
        /// set the list pointer to zero.
        /// </summary>
        /// <param name="pointer">
        /// New trigger position (between 0 and <see cref="TriggerPositionListLength"/> - 1)
        /// </param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool SetTriggerPositionListPointer(int pointer);
        /// <summary>
        /// Sets the position of trigger pointer (0 .. number of trigger positions)
        /// indicating current position in the trigger position list. To perform a reset of the list,
        /// set the list pointer to zero.
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="pointer">
        /// New trigger position (between 0 and <see cref="TriggerPositionListLength"/> - 1)
        /// </param>
        /// <returns>'true' if successful, otherwise 'false'.</returns>
        bool SetTriggerPositionListPointer(string clientID, int pointer);
        /// <summary>
        /// retrieves trigger step definition if step trigger mode is active.
        /// </summary>
        /// <param name="startPosition">start position for trigger steps</param>
        /// <param name="stepSize">step size</param>
        /// <param name="unit">unit</param>
        /// <param name="numOfSteps">number of steps</param>
        /// <returns>true is successful, otherwise false</returns>
        bool GetTriggerStepDefinition(out double startPosition, out double stepSize,
                                        string unit, out int numOfSteps);
        /// <summary>
        /// sets trigger step definition if step trigger mode is active.
        /// The microscope will trigger at the given stage positions from startPosition to
        /// startPosition+numOfSteps x stepSize. 
        /// </summary>
        /// <param name="startPosition">start position for trigger steps</param>
        /// <param name="stepSize">step size</param>
        /// <param name="unit">unit of measurement</param>
        /// <param name="numOfSteps">number of steps</param>
        /// <returns>true is successful, otherwise false</returns>
        bool SetTriggerStepDefinition(double startPosition, double stepSize, string unit,
                                        int numOfSteps);
        /// <summary>
        /// sets trigger step definition if step trigger mode is active.
        /// The microscope will trigger at the given stage positions from startPosition to
        /// startPosition+numOfSteps x stepSize. 
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="startPosition">start position for trigger steps</param>
        /// <param name="stepSize">step size</param>
        /// <param name="unit">unit of measurement</param>
        /// <param name="numOfSteps">number of steps</param>
        /// <returns>true is successful, otherwise false</returns>
        bool SetTriggerStepDefinition(string clientID, double startPosition, double stepSize,
                                        string unit, int numOfSteps);

        /// <summary>
        /// retrieves the current step number of axis
        /// </summary>
        /// <returns>the current step number</returns>
        int GetTriggerStepNumber();
        /// <summary>
        /// sets the new current step number
        /// Necessary if you know that you have skipped steps in step mode trigger.
        /// E.g. the outside system uses triggering for stage positions that are
        /// not triggered by the microscope. Use this method to help microscope
        /// to calculate correct next trigger position
        /// </summary>
        /// <param name="stepNumber">the new step number</param>
        /// <returns>true if successful, otherwise false</returns>
        bool SetTriggerStepNumber(int stepNumber);
        /// <summary>
        /// sets the new current step number
        /// Necessary if you know that you have skipped steps in step mode trigger.
        /// E.g. the outside system uses triggering for stage positions that are
        /// not triggered by the microscope. Use this method to help microscope
        /// to calculate correct next trigger position
        /// </summary>
        /// <param name="clientID">id of the client</param>
        /// <param name="stepNumber">the new step number</param>
        /// <returns>true if successful, otherwise false</returns>
        bool SetTriggerStepNumber(string clientID, int stepNumber);

        /// <summary>
        /// This event gets raised on changes of trigger modes
        /// </summary>
        event MTBAxisTriggerModeChangedHandler MTBAxisTriggerModeChangedEvent;
    }

    /// <summary>
    /// Signature for the axis trigger mode event handler.
    /// Compatible to COM callback functions.
    /// </summary>
    /// <param name="triggerMode">New trigger mode value.</param>
    /// <remarks>MSDN documentation:
    /// Specify [ComVisible(false)] on delegate definitions to prevent exported
    /// type library definitions.</remarks>
    [ComVisible(false)]
    public delegate void MTBAxisTriggerModeChangedHandler(MTBAxisTriggerMode triggerMode);

    /// <summary>
    /// COM compatible interface, that represents MTB axis trigger events. It serves
    /// to receive trigger mode changed events sent from MTB. Implement this interface
    /// from a 'plain' c# class and register your event handler methods with the MTB.
    /// </summary>
    [
      Guid("ECE987BF-4E0E-42eb-8A82-0B8771A2C3CA"),
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
    ]
    public interface IMTBAxisTriggerEvents
    {
        /// <summary>
        /// This method gets called when the trigger mode of the reference axis (x or z) changes.
        /// </summary>
        /// <param name="triggerMode">New trigger mode value.</param>
        [DispId(1)]
        void MTBAxisTriggerModeChangedEvent(MTBAxisTriggerMode triggerMode);
    }
}
