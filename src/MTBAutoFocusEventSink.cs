/*
 * Relays eight auto-focus notifications from an IMTBAutoFocus server to local .NET subscribers.
 * Each event keeps its own local delegate list. The sink attaches one relay method per event on
 * the server, but only while it is advised and only while that event has at least one local
 * handler. Advise stores the server and attaches relays for events that already have handlers;
 * after that, the add and remove accessors attach or detach a relay whenever a list goes from
 * empty to non-empty or back. Each relay either hands the handler list and arguments to the
 * inherited event queue worker or, with no worker, invokes the handlers directly. Unadvise
 * releases the worker and detaches the relays, after which Advise may run again.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means COM generates no class interface, so COM clients reach the
    /// object only through interfaces it implements. ComSourceInterfaces declares
    /// IMTBAutoFocusEvents as the outgoing interface that COM clients connect to for these events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBAutoFocusEvents))]
    [Guid("E5202828-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBAutoFocusEventSink")]
    public class MTBAutoFocusEventSink : MTBEventSink
    {
        /// <summary>
        /// The relay test compares the combined list with the single added delegate, which is equal
        /// only when the list was empty before the add. Example: adding h1 gives [h1], which equals
        /// h1, so the relay is attached; adding h2 then gives [h1, h2], which does not equal h2, so
        /// no second relay is attached. Adding the same h twice gives [h, h], so no duplicate relay
        /// is attached either.
        /// </summary>
        public event MTBAutoFocusPeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent
        {
            add
            {
                this.m_MTBPeriodicallyOnOffChangedEvent = (MTBAutoFocusPeriodicallyOnOffChangedHandler)Delegate.Combine(this.m_MTBPeriodicallyOnOffChangedEvent, value);
                // While advised, the first add also attaches the server subscription, so each server
                // event is relayed once.
                if (this.m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == value)
                {
                    // A fresh delegate over the same method of this object is created here;
                    // delegates with the same target and method compare equal, which lets the
                    // later -= in remove and in Unadvise name this subscription.
                    this.m_ServerInstance.MTBPeriodicallyOnOffChangedEvent += new MTBAutoFocusPeriodicallyOnOffChangedHandler(this.OnMTBPeriodicallyOnOffChangedEvent);
                }
            }
            remove
            {
                // Delegate.Remove drops only the last matching occurrence. If h was added twice,
                // one remove leaves [h], the list is not null, and the relay stays attached until
                // the second remove empties it.
                this.m_MTBPeriodicallyOnOffChangedEvent = (MTBAutoFocusPeriodicallyOnOffChangedHandler)Delegate.Remove(this.m_MTBPeriodicallyOnOffChangedEvent, value);
                // This mirrors the add path: removing the last handler while advised detaches the server
                // subscription.
                if (this.m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == null)
                {
                    this.m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= new MTBAutoFocusPeriodicallyOnOffChangedHandler(this.OnMTBPeriodicallyOnOffChangedEvent);
                }
            }
        }

        /// <summary>
        /// Period notifications follow the same attach-on-first, detach-on-last pattern, with
        /// OnMTBPeriodChangedEvent as the relay.
        /// </summary>
        public event MTBAutoFocusPeriodChangedHandler MTBPeriodChangedEvent
        {
            add
            {
                this.m_MTBPeriodChangedEvent = (MTBAutoFocusPeriodChangedHandler)Delegate.Combine(this.m_MTBPeriodChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBPeriodChangedEvent == value)
                {
                    this.m_ServerInstance.MTBPeriodChangedEvent += new MTBAutoFocusPeriodChangedHandler(this.OnMTBPeriodChangedEvent);
                }
            }
            remove
            {
                this.m_MTBPeriodChangedEvent = (MTBAutoFocusPeriodChangedHandler)Delegate.Remove(this.m_MTBPeriodChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBPeriodChangedEvent == null)
                {
                    this.m_ServerInstance.MTBPeriodChangedEvent -= new MTBAutoFocusPeriodChangedHandler(this.OnMTBPeriodChangedEvent);
                }
            }
        }

        /// <summary>
        /// Cycle-finished notifications use the same pattern; their relay is
        /// OnMTBAutoFocusCycleFinishedEvent.
        /// </summary>
        public event MTBAutoFocusCycleFinishedHandler MTBAutoFocusCycleFinishedEvent
        {
            add
            {
                this.m_MTBAutoFocusCycleFinishedEvent = (MTBAutoFocusCycleFinishedHandler)Delegate.Combine(this.m_MTBAutoFocusCycleFinishedEvent, value);
                if (this.m_ServerInstance != null && m_MTBAutoFocusCycleFinishedEvent == value)
                {
                    this.m_ServerInstance.MTBAutoFocusCycleFinishedEvent += new MTBAutoFocusCycleFinishedHandler(this.OnMTBAutoFocusCycleFinishedEvent);
                }
            }
            remove
            {
                this.m_MTBAutoFocusCycleFinishedEvent = (MTBAutoFocusCycleFinishedHandler)Delegate.Remove(this.m_MTBAutoFocusCycleFinishedEvent, value);
                if (this.m_ServerInstance != null && m_MTBAutoFocusCycleFinishedEvent == null)
                {
                    this.m_ServerInstance.MTBAutoFocusCycleFinishedEvent -= new MTBAutoFocusCycleFinishedHandler(this.OnMTBAutoFocusCycleFinishedEvent);
                }
            }
        }

        /// <summary>
        /// Operation-mode notifications use the same pattern; their relay is
        /// OnMTBOperationModeChangedEvent.
        /// </summary>
        public event MTBAutoFocusOperationModeChangedHandler MTBOperationModeChangedEvent
        {
            add
            {
                this.m_MTBOperationModeChangedEvent = (MTBAutoFocusOperationModeChangedHandler)Delegate.Combine(this.m_MTBOperationModeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBOperationModeChangedEvent == value)
                {
                    this.m_ServerInstance.MTBOperationModeChangedEvent += new MTBAutoFocusOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
                }
            }
            remove
            {
                this.m_MTBOperationModeChangedEvent = (MTBAutoFocusOperationModeChangedHandler)Delegate.Remove(this.m_MTBOperationModeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBOperationModeChangedEvent == null)
                {
                    this.m_ServerInstance.MTBOperationModeChangedEvent -= new MTBAutoFocusOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
                }
            }
        }

        /// <summary>
        /// Specimen-type notifications use the same pattern; their relay is
        /// OnMTBSpecimenTypeChangedEvent.
        /// </summary>
        public event MTBAutoFocusSpecimenTypeChangedHandler MTBSpecimenTypeChangedEvent
        {
            add
            {
                this.m_MTBSpecimenTypeChangedEvent = (MTBAutoFocusSpecimenTypeChangedHandler)Delegate.Combine(this.m_MTBSpecimenTypeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBSpecimenTypeChangedEvent == value)
                {
                    this.m_ServerInstance.MTBSpecimenTypeChangedEvent += new MTBAutoFocusSpecimenTypeChangedHandler(this.OnMTBSpecimenTypeChangedEvent);
                }
            }
            remove
            {
                this.m_MTBSpecimenTypeChangedEvent = (MTBAutoFocusSpecimenTypeChangedHandler)Delegate.Remove(this.m_MTBSpecimenTypeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBSpecimenTypeChangedEvent == null)
                {
                    this.m_ServerInstance.MTBSpecimenTypeChangedEvent -= new MTBAutoFocusSpecimenTypeChangedHandler(this.OnMTBSpecimenTypeChangedEvent);
                }
            }
        }

        /// <summary>
        /// Notifications for the additional focus position use the same pattern; their relay is
        /// OnMTBAdditionalFocusPositionChangedEvent.
        /// </summary>
        public event MTBAutoFocusAdditionalFocusPositionChangedHandler MTBAdditionalFocusPositionChangedEvent
        {
            add
            {
                this.m_MTBAdditionalFocusPositionChangedEvent = (MTBAutoFocusAdditionalFocusPositionChangedHandler)Delegate.Combine(this.m_MTBAdditionalFocusPositionChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBAdditionalFocusPositionChangedEvent == value)
                {
                    this.m_ServerInstance.MTBAdditionalFocusPositionChangedEvent += new MTBAutoFocusAdditionalFocusPositionChangedHandler(this.OnMTBAdditionalFocusPositionChangedEvent);
                }
            }
            remove
            {
                this.m_MTBAdditionalFocusPositionChangedEvent = (MTBAutoFocusAdditionalFocusPositionChangedHandler)Delegate.Remove(this.m_MTBAdditionalFocusPositionChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBAdditionalFocusPositionChangedEvent == null)
                {
                    this.m_ServerInstance.MTBAdditionalFocusPositionChangedEvent -= new MTBAutoFocusAdditionalFocusPositionChangedHandler(this.OnMTBAdditionalFocusPositionChangedEvent);
                }
            }
        }

        /// <summary>
        /// Focus-position-offset notifications use the same pattern; their relay is
        /// OnMTBFocusPositionOffsetChangedEvent.
        /// </summary>
        public event MTBAutoFocusFocusPositionOffsetChangedHandler MTBFocusPositionOffsetChangedEvent
        {
            add
            {
                this.m_MTBFocusPositionOffsetChangedEvent = (MTBAutoFocusFocusPositionOffsetChangedHandler)Delegate.Combine(this.m_MTBFocusPositionOffsetChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBFocusPositionOffsetChangedEvent == value)
                {
                    this.m_ServerInstance.MTBFocusPositionOffsetChangedEvent += new MTBAutoFocusFocusPositionOffsetChangedHandler(this.OnMTBFocusPositionOffsetChangedEvent);
                }
            }
            remove
            {
                this.m_MTBFocusPositionOffsetChangedEvent = (MTBAutoFocusFocusPositionOffsetChangedHandler)Delegate.Remove(this.m_MTBFocusPositionOffsetChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBFocusPositionOffsetChangedEvent == null)
                {
                    this.m_ServerInstance.MTBFocusPositionOffsetChangedEvent -= new MTBAutoFocusFocusPositionOffsetChangedHandler(this.OnMTBFocusPositionOffsetChangedEvent);
                }
            }
        }

        /// <summary>
        /// Mounting-angle notifications use the same pattern; their relay is
        /// OnMTBMountingAngleChangedEvent.
        /// </summary>
        public event MTBAutoFocusMountingAngleChangedHandler MTBMountingAngleChangedEvent
        {
            add
            {
                this.m_MTBMountingAngleChangedEvent = (MTBAutoFocusMountingAngleChangedHandler)Delegate.Combine(this.m_MTBMountingAngleChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBMountingAngleChangedEvent == value)
                {
                    this.m_ServerInstance.MTBMountingAngleChangedEvent += new MTBAutoFocusMountingAngleChangedHandler(this.OnMTBMountingAngleChangedEvent);
                }
            }
            remove
            {
                this.m_MTBMountingAngleChangedEvent = (MTBAutoFocusMountingAngleChangedHandler)Delegate.Remove(this.m_MTBMountingAngleChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBMountingAngleChangedEvent == null)
                {
                    this.m_ServerInstance.MTBMountingAngleChangedEvent -= new MTBAutoFocusMountingAngleChangedHandler(this.OnMTBMountingAngleChangedEvent);
                }
            }
        }

        /// <summary>
        /// Called by the server for each notification. The delegate field is read once here, and
        /// delegates are immutable, so the worker receives the handler list as it stood at this
        /// moment; handlers added afterwards are not part of that item. Without a worker, the
        /// handlers run synchronously on the thread that raised the server event, and ?. skips the
        /// call when the list is empty.
        /// </summary>
        public void OnMTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBAutoFocusResultType reason)
        {
            if (m_EventQueueWorker != null)
            {
                // Arguments are packed into the object array in the handler's parameter order:
                // onOff first, then reason.
                m_EventQueueWorker.Add(m_MTBPeriodicallyOnOffChangedEvent, new object[] { onOff, reason });
            }
            else
            {
                this.m_MTBPeriodicallyOnOffChangedEvent?.Invoke(onOff, reason);
            }

        }

        public void OnMTBPeriodChangedEvent(double period)
        {
            if (m_EventQueueWorker != null)
            {
                // The double is boxed into the object array; without a worker it is passed
                // directly.
                m_EventQueueWorker.Add(m_MTBPeriodChangedEvent, new object[] { period });
            }
            else
            {
                this.m_MTBPeriodChangedEvent?.Invoke(period);
            }

        }

        /// <summary>
        /// This is the widest relay: five arguments kept in signature order. The object array
        /// stores the same focusPosition Hashtable reference that the server passed in, not a copy
        /// of it.
        /// </summary>
        public void OnMTBAutoFocusCycleFinishedEvent(MTBAutoFocusResultType result, byte signalQuality, Hashtable focusPosition, double additionalFocusPosition, MTBExceptionCode errorCode)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBAutoFocusCycleFinishedEvent, new object[] { result, signalQuality, focusPosition, additionalFocusPosition, errorCode });
            }
            else
            {
                this.m_MTBAutoFocusCycleFinishedEvent?.Invoke(result, signalQuality, focusPosition, additionalFocusPosition, errorCode);
            }

        }

        public void OnMTBOperationModeChangedEvent(MTBAutoFocusOperationMode mode)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBOperationModeChangedEvent, new object[] { mode });
            }
            else
            {
                this.m_MTBOperationModeChangedEvent?.Invoke(mode);
            }

        }

        public void OnMTBSpecimenTypeChangedEvent(MTBAutoFocusSpecimenType type)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBSpecimenTypeChangedEvent, new object[] { type });
            }
            else
            {
                this.m_MTBSpecimenTypeChangedEvent?.Invoke(type);
            }

        }

        public void OnMTBAdditionalFocusPositionChangedEvent(double position)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBAdditionalFocusPositionChangedEvent, new object[] { position });
            }
            else
            {
                this.m_MTBAdditionalFocusPositionChangedEvent?.Invoke(position);
            }

        }

        public void OnMTBFocusPositionOffsetChangedEvent(Hashtable position)
        {
            if (m_EventQueueWorker != null)
            {
                // The array holds the caller's Hashtable reference itself.
                m_EventQueueWorker.Add(m_MTBFocusPositionOffsetChangedEvent, new object[] { position });
            }
            else
            {
                this.m_MTBFocusPositionOffsetChangedEvent?.Invoke(position);
            }

        }

        public void OnMTBMountingAngleChangedEvent(double mountingAngle)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBMountingAngleChangedEvent, new object[] { mountingAngle });
            }
            else
            {
                this.m_MTBMountingAngleChangedEvent?.Invoke(mountingAngle);
            }

        }

        /// <summary>
        /// Binds the sink to exactly one server. The checks run in a fixed order: an already
        /// advised sink is rejected first, then null, then an object that is not an IMTBAutoFocus.
        /// The InvalidCastException from that failed cast is rethrown as
        /// ArgumentOutOfRangeException, with the cast error as its inner exception.
        /// m_ServerInstance is assigned only if the cast succeeds, so a failed Advise leaves the
        /// sink unadvised.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (toAdvise == null)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBAutoFocus)toAdvise;
            }
            catch (InvalidCastException ex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
            }
            // GetEventQueueWorker runs before any relay is attached, so no relay can fire before
            // this call completes.
            this.GetEventQueueWorker(m_ServerInstance);
            // Only events that already have local handlers get a relay here. Events subscribed
            // later are attached by their add accessors, which now see a non-null
            // m_ServerInstance.
            if (this.m_MTBPeriodicallyOnOffChangedEvent != null)
            {
                m_ServerInstance.MTBPeriodicallyOnOffChangedEvent += new MTBAutoFocusPeriodicallyOnOffChangedHandler(this.OnMTBPeriodicallyOnOffChangedEvent);
            }

            if (this.m_MTBPeriodChangedEvent != null)
            {
                m_ServerInstance.MTBPeriodChangedEvent += new MTBAutoFocusPeriodChangedHandler(this.OnMTBPeriodChangedEvent);
            }

            if (this.m_MTBAutoFocusCycleFinishedEvent != null)
            {
                m_ServerInstance.MTBAutoFocusCycleFinishedEvent += new MTBAutoFocusCycleFinishedHandler(this.OnMTBAutoFocusCycleFinishedEvent);
            }

            if (this.m_MTBOperationModeChangedEvent != null)
            {
                m_ServerInstance.MTBOperationModeChangedEvent += new MTBAutoFocusOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
            }

            if (this.m_MTBSpecimenTypeChangedEvent != null)
            {
                m_ServerInstance.MTBSpecimenTypeChangedEvent += new MTBAutoFocusSpecimenTypeChangedHandler(this.OnMTBSpecimenTypeChangedEvent);
            }

            if (this.m_MTBAdditionalFocusPositionChangedEvent != null)
            {
                m_ServerInstance.MTBAdditionalFocusPositionChangedEvent += new MTBAutoFocusAdditionalFocusPositionChangedHandler(this.OnMTBAdditionalFocusPositionChangedEvent);
            }

            if (this.m_MTBFocusPositionOffsetChangedEvent != null)
            {
                m_ServerInstance.MTBFocusPositionOffsetChangedEvent += new MTBAutoFocusFocusPositionOffsetChangedHandler(this.OnMTBFocusPositionOffsetChangedEvent);
            }

            if (this.m_MTBMountingAngleChangedEvent != null)
            {
                m_ServerInstance.MTBMountingAngleChangedEvent += new MTBAutoFocusMountingAngleChangedHandler(this.OnMTBMountingAngleChangedEvent);
            }
        }

        /// <summary>
        /// An unadvised sink has nothing to undo, so calling this again, or before Advise, returns
        /// quietly.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;
            // The worker is released before the relays are detached. All eight relays are then
            // removed, whether or not their local lists currently hold handlers.
            this.ReleaseEventQueueWorker();
            m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= new MTBAutoFocusPeriodicallyOnOffChangedHandler(this.OnMTBPeriodicallyOnOffChangedEvent);

            m_ServerInstance.MTBPeriodChangedEvent -= new MTBAutoFocusPeriodChangedHandler(this.OnMTBPeriodChangedEvent);

            m_ServerInstance.MTBAutoFocusCycleFinishedEvent -= new MTBAutoFocusCycleFinishedHandler(this.OnMTBAutoFocusCycleFinishedEvent);

            m_ServerInstance.MTBOperationModeChangedEvent -= new MTBAutoFocusOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);

            m_ServerInstance.MTBSpecimenTypeChangedEvent -= new MTBAutoFocusSpecimenTypeChangedHandler(this.OnMTBSpecimenTypeChangedEvent);

            m_ServerInstance.MTBAdditionalFocusPositionChangedEvent -= new MTBAutoFocusAdditionalFocusPositionChangedHandler(this.OnMTBAdditionalFocusPositionChangedEvent);

            m_ServerInstance.MTBFocusPositionOffsetChangedEvent -= new MTBAutoFocusFocusPositionOffsetChangedHandler(this.OnMTBFocusPositionOffsetChangedEvent);

            m_ServerInstance.MTBMountingAngleChangedEvent -= new MTBAutoFocusMountingAngleChangedHandler(this.OnMTBMountingAngleChangedEvent);
            // Clearing the reference stops the accessors from touching the server and lets Advise
            // succeed again. The local handler lists are kept, so a later Advise reattaches relays
            // for them.
            m_ServerInstance = null;
        }

        /// <summary>
        /// The server bound by Advise; null means unadvised. Every accessor, Advise and Unadvise
        /// test it to decide whether to touch the server.
        /// </summary>
        private IMTBAutoFocus m_ServerInstance;

        /// <summary>
        /// Local handler lists, one per event, null when empty. They outlive Unadvise, and each
        /// relay method reads its list at the moment of the notification.
        /// </summary>
        private MTBAutoFocusPeriodicallyOnOffChangedHandler m_MTBPeriodicallyOnOffChangedEvent;

        private MTBAutoFocusPeriodChangedHandler m_MTBPeriodChangedEvent;

        private MTBAutoFocusCycleFinishedHandler m_MTBAutoFocusCycleFinishedEvent;

        private MTBAutoFocusOperationModeChangedHandler m_MTBOperationModeChangedEvent;

        private MTBAutoFocusSpecimenTypeChangedHandler m_MTBSpecimenTypeChangedEvent;

        private MTBAutoFocusAdditionalFocusPositionChangedHandler m_MTBAdditionalFocusPositionChangedEvent;

        private MTBAutoFocusFocusPositionOffsetChangedHandler m_MTBFocusPositionOffsetChangedEvent;

        private MTBAutoFocusMountingAngleChangedHandler m_MTBMountingAngleChangedEvent;
    }
}
