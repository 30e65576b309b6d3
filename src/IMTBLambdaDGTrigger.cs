using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Extends IMTBTrigger with shutter, attenuator and excitation changer positions held as three
    /// separate arrays. Element i of each array is the list entry that the index-based calls read
    /// and write. index is an int but capped at 63, so the signature alone does not reject larger
    /// or negative values; callers must keep it in range.
    /// </summary>
    [Guid("E520281B-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBLambdaDGTrigger : IMTBTrigger
    {
        /// <summary>
        /// Returns separated list items controller positions. 
        /// </summary>
        /// <param name="shutterPositions">shutter positions</param>
        /// <param name="attenuatorPositions">attenuator positions</param>
        /// <param name="excitationChangerPositions">excitation changer positions</param>
        /// <returns></returns>
        bool GetTriggerPositionList(out short[] shutterPositions, out short[] attenuatorPositions, out short[] excitationChangerPositions);

        /// <summary>
        /// Sets separated list items controller positions.
        /// </summary>
        /// <param name="shutterPositions">shutter positions</param>
        /// <param name="attenuatorPositions">attenuator positions</param>
        /// <param name="excitationChangerPositions">excitation changer positions</param>
        /// <returns></returns>
        bool SetTriggerPositionList(short[] shutterPositions, short[] attenuatorPositions, short[] excitationChangerPositions);

        /// <summary>
        /// Sets separated list items controller positions.
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <param name="shutterPositions">shutter positions</param>
        /// <param name="attenuatorPositions">attenuator positions</param>
        /// <param name="excitationChangerPositions">excitation changer positions</param>
        /// <returns></returns>
        bool SetTriggerPositionList(string clientID, short[] shutterPositions, short[] attenuatorPositions, short[] excitationChangerPositions);

        /// <summary>
        /// Returns specified trigger controller positions entry of trigger list.
        /// </summary>
        /// <param name="index">list index (maximum 63)</param>
        /// <param name="shutterPosition">shutter position</param>
        /// <param name="attenuatorPosition">attenuator position</param>
        /// <param name="excitationChangerPosition">excitation changer position</param>
        /// <returns></returns>
        bool GetTriggerPositionListEntry(int index, out short shutterPosition, out short attenuatorPosition, out short excitationChangerPosition);

        /// <summary>
        /// Sets specified trigger controller positions entry in trigger list.
        /// </summary>
        /// <param name="index">list index (maximum 63)</param>
        /// <param name="shutterPosition">shutter position</param>
        /// <param name="attenuatorPosition">attenuator position</param>
        /// <param name="excitationChangerPosition">excitation changer position</param>
        /// <returns></returns>
        bool SetTriggerPositionListEntry(int index, short shutterPosition, short attenuatorPosition, short excitationChangerPosition);

        /// <summary>
        /// Sets specified trigger controller positions entry in trigger list.
        /// </summary>
        /// <param name="clientID">client ID</param>
        /// <param name="index">list index (maximum 63)</param>
        /// <param name="shutterPosition">shutter position</param>
        /// <param name="attenuatorPosition">attenuator position</param>
        /// <param name="excitationChangerPosition">excitation changer position</param>
        /// <returns></returns>
        bool SetTriggerPositionListEntry(string clientID, int index, short shutterPosition, short attenuatorPosition, short excitationChangerPosition);

        /// <summary>
        /// Return the current ring buffer trigger mode.
        /// </summary>
        MTBLambdaDGRingBufferTriggerMode RingBufferTriggerMode
        {
            get;
            // Unlike the list setters, this setter returns nothing and has no clientID variant, so
            // a failure is not reported here.
            set;
        }

        /// <summary>
        /// Raised with the new mode. It is mirrored by DispId 1 on IMTBLambdaDGTriggerEvents.
        /// </summary>
        event MTBLambdaDGRingBufferTriggerModeChangedHandler MTBRingBufferTriggerModeChangedEvent;
    }
}
