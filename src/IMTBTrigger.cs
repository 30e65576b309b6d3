/*
 * Controls a trigger's mode, a position list, a pointer into that list and a step number. Every
 * mutating call returns a bool and has an overload that takes a client ID. Mode changes are
 * announced through MTBTriggerModeChangedEvent, while the list, pointer and step number have only
 * getters and setters.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027F5-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBTrigger
    {
        MTBTriggerMode AvailableTriggerModes { get; }
        MTBTriggerMode GetTriggerMode();
        /// <summary>
        /// cmdSetMode is an MTBCmdSetModes flag set; this overload also takes an int timeout, and
        /// its sibling leaves the timeout out.
        /// </summary>
        bool SetTriggerMode(MTBTriggerMode triggerMode, MTBCmdSetModes cmdSetMode, int timeout);
        bool SetTriggerMode(MTBTriggerMode triggerMode, MTBCmdSetModes cmdSetMode);

        // overload methods for clientID

        bool SetTriggerMode(string clientID, MTBTriggerMode triggerMode, MTBCmdSetModes cmdSetMode, int timeout);
        bool SetTriggerMode(string clientID, MTBTriggerMode triggerMode, MTBCmdSetModes cmdSetMode);

        /// <summary>
        /// The list's upper bound is reported next to its current length in
        /// TriggerPositionListLength.
        /// </summary>
        int MaxTriggerPositionListLength { get; }
        int TriggerPositionListLength { get; }
        bool ClearTriggerPositionList();

        // overload methods for clientID

        bool ClearTriggerPositionList(string clientID);

        /// <summary>
        /// The pointer and the step number each have one getter and two setters; only the setters
        /// take a client ID.
        /// </summary>
        int GetTriggerPositionListPointer();
        bool SetTriggerPositionListPointer(int pointer);

        // overload methods for clientID

        bool SetTriggerPositionListPointer(string clientID, int pointer);

        int GetTriggerStepNumber();
        bool SetTriggerStepNumber(int stepNumber);

        // overload methods for clientID

        bool SetTriggerStepNumber(string clientID, int stepNumber);

        // MTBTriggerModeChangedEvent

        event MTBTriggerModeChangedHandler MTBTriggerModeChangedEvent;
    }
}
