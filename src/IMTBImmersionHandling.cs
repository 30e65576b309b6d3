/*
 * Declares the immersion handling contract and its dispatch event interface. Each optional
 * capability is paired with a Has property: creation, removal, auto immersion, priming, renewal
 * and bubble elimination. Availability, auto on/off, priming, working state and configured
 * nosepiece positions each have a change event, and those events are bound by DispId in
 * IMTBImmersionHandlingEvents.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E5202843-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBImmersionHandling
    {
        /// <summary>
        /// The commands here take MTBCmdSetModes and an optional clientID but have no timeout
        /// overloads, unlike the focus stabilizer commands.
        /// </summary>
        bool HasImmersionCreation { get; }
        bool CreateImmersion(MTBCmdSetModes mode);
        bool CreateImmersion(string clientID, MTBCmdSetModes mode);

        bool HasImmersionRemoval { get; }
        bool RemoveImmersion(MTBCmdSetModes mode);
        bool RemoveImmersion(string clientID, MTBCmdSetModes mode);

        bool ImmersionAvailable { get; }
        event MTBImmersionAvailableChangedHandler MTBImmersionAvailableChangedEvent;

        bool HasAutoImmersion { get; }
        /// <summary>
        /// This is a settable property, so switching auto immersion has no clientID or
        /// MTBCmdSetModes form.
        /// </summary>
        MTBOnOff AutoImmersionOnOff { get; set; }
        event MTBAutoImmersionOnOffChangedHandler MTBAutoImmersionOnOffChangedEvent;

        bool HasImmersionPriming { get; }
        bool ImmersionPrimed { get; }
        bool PrimeImmersion(MTBCmdSetModes mode);
        bool PrimeImmersion(string clientID, MTBCmdSetModes mode);
        /// <summary>
        /// Stopping the priming takes only an optional client identifier and no MTBCmdSetModes
        /// value.
        /// </summary>
        bool StopPrimeImmersion();
        bool StopPrimeImmersion(string clientID);
        event MTBImmersionPrimingChangedHandler MTBImmersionPrimingChangedEvent;

        bool HasImmersionRenewal { get; }
        bool RenewImmersion(MTBCmdSetModes mode);
        bool RenewImmersion(string clientID, MTBCmdSetModes mode);

        MTBImmersionWorkingState ImmersionWorkingState { get; }
        event MTBImmersionWorkingStateChangedHandler MTBImmersionWorkingStateChangedEvent;

        bool HasBubbleEliminationMove { get; }

        /// <summary>
        /// The positions come back as a short array, and the change event delivers the same type.
        /// </summary>
        short[] ConfiguredNosepiecePositions { get; }
        event MTBImmersionConfiguredNosepicePositionsChangedHandler MTBConfiguredNosepiecePositionsChangedEvent;
    }

    [Guid("E5202844-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBImmersionHandlingEvents
    {
        [DispId(1)]
        void MTBImmersionAvailableChangedEvent(bool available);

        [DispId(2)]
        void MTBAutoImmersionOnOffChangedEvent(MTBOnOff onOff);

        [DispId(3)]
        void MTBImmersionPrimingChangedEvent(bool primed);

        [DispId(4)]
        void MTBImmersionWorkingStateChangedEvent(MTBImmersionWorkingState workingState);

        [DispId(5)]
        void MTBConfiguredNosepiecePositionsChangedEvent(short[] positions);
    }
}
