using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// COM-visible controller. Registered clients bind to this GUID, so it must not change.
    /// </summary>
    [Guid("E520281A-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBLambdaDGController : IMTBBatchCommander
    {
        /// <summary>
        /// Sets all controller positions simultaneously.
        /// </summary>
        /// <param name="shutterPosition">shutter position</param>
        /// <param name="attenuatorPosition">attenuator position</param>
        /// <param name="excitationChangerPosition">excitation changer position</param>
        /// <returns></returns>
        bool SetPosition(short shutterPosition, short attenuatorPosition, short excitationChangerPosition);

       /// <summary>
        /// Sets all controller positions simultaneously.
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <param name="shutterPosition">shutter position</param>
        /// <param name="attenuatorPosition">attenuator position</param>
        /// <param name="excitationChangerPosition">excitation changer position</param>
        /// <returns></returns>
        bool SetPosition(string clientID, short shutterPosition, short attenuatorPosition, short excitationChangerPosition);

        /// <summary>
        /// timeout is in milliseconds and held as an int, so int.MaxValue, 2,147,483,647 ms, is
        /// about 24.8 days.
        /// </summary>
        bool SetTurboBlanking(MTBOnOff onOff, MTBCmdSetModes mode, int timeout);

        bool SetTurboBlanking(MTBOnOff onOff, MTBCmdSetModes mode);

        bool SetTurboBlanking(string clientID, MTBOnOff onOff, MTBCmdSetModes mode, int timeout);

        bool SetTurboBlanking(string clientID, MTBOnOff onOff, MTBCmdSetModes mode);

        /// <summary>
        /// Returns the state itself rather than a success flag; compare it against MTBOnOff values.
        /// </summary>
        MTBOnOff GetTurboBlanking();

        event MTBLambdaDGTurboBlankingChangedHandler MTBTurboBlankingChangedEvent;

        /// <summary>
        /// Read-only: the trigger object comes from the controller and cannot be replaced through
        /// this interface.
        /// </summary>
        IMTBLambdaDGTrigger Trigger
        {
            get;
        }
    }
}
