/*
 * Relays two notifications of an IMTBStageLoadWorkHandler server to local subscribers: handling
 * enabled or disabled, and a stage load location with X and Y positions. Each notification has a
 * private delegate, a custom event and an On method. Each event's accessors hook or unhook that On
 * method on the server as the local list becomes non-empty or empty, but only while advised. The
 * On methods queue the call on the base class event queue worker when one exists, and otherwise
 * call the handlers directly. Advise binds one server and hooks the events that already have
 * handlers; Unadvise releases the worker and unhooks both.
 */
namespace ZENLELIO.MTB.Api {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Event sink forwarding the events of IMTBStageLoadWorkHandler.<br />
    /// </summary>
    [ProgId("ZENLELIO.MTB2011.Api.MTBStageLoadWorkHandlerEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBStageLoadWorkHandlerEvents))]
    [Guid("E52028A7-98DD-45AE-ADE4-28826E877274")]
    public class MTBStageLoadWorkHandlerEventSink : MTBEventSink {
        /// <summary>
        /// Null while not advised. Advise, Unadvise and all four accessors test it before touching
        /// the server.
        /// </summary>
        private IMTBStageLoadWorkHandler m_ServerInstance;
        /// <summary>
        /// Each of the two delegate fields holds one event's local handlers and outlives Unadvise,
        /// so a later Advise re-hooks whatever is still subscribed.
        /// </summary>
        private MTBStageLoadWorkHandlingEnabledHandler m_MTBStageLoadWorkHandlingEnabledEvent;
        private MTBStageLoadLocationChangedHandler m_MTBStageLoadLocationChangedEvent;

        public event MTBStageLoadWorkHandlingEnabledHandler MTBStageLoadWorkHandlingEnabledEvent {
            add {
                this.m_MTBStageLoadWorkHandlingEnabledEvent = ((MTBStageLoadWorkHandlingEnabledHandler)(Delegate.Combine(this.m_MTBStageLoadWorkHandlingEnabledEvent, value)));
                // Hooks the server on the first handler only. Adding A to an empty list returns A
                // and passes the check; adding B next returns A+B, unequal to B, so no second hook
                // is made.
                if ((this.m_ServerInstance != null) && m_MTBStageLoadWorkHandlingEnabledEvent == value) {
                    m_ServerInstance.MTBStageLoadWorkHandlingEnabledEvent += new MTBStageLoadWorkHandlingEnabledHandler(this.OnMTBStageLoadWorkHandlingEnabledEvent);
                }
            }
            remove {
                this.m_MTBStageLoadWorkHandlingEnabledEvent = ((MTBStageLoadWorkHandlingEnabledHandler)(Delegate.Remove(this.m_MTBStageLoadWorkHandlingEnabledEvent, value)));
                // Unhooks when the last handler is removed; removing a handler that was never
                // added leaves the list unchanged.
                if ((this.m_ServerInstance != null) && m_MTBStageLoadWorkHandlingEnabledEvent == null) {
                    m_ServerInstance.MTBStageLoadWorkHandlingEnabledEvent -= new MTBStageLoadWorkHandlingEnabledHandler(this.OnMTBStageLoadWorkHandlingEnabledEvent);
                }
            }
        }

        public void OnMTBStageLoadWorkHandlingEnabledEvent(bool enabled) {
            // With a worker present, the current delegate and the boxed flag are queued and no
            // handler runs here. Handlers added after this point miss this queued call.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBStageLoadWorkHandlingEnabledEvent, new object[] {
                            enabled});
                return;
            }
            // Without a worker, the handlers run synchronously on the raising thread, and only if
            // any exist.
            if ((this.m_MTBStageLoadWorkHandlingEnabledEvent != null)) {
                this.m_MTBStageLoadWorkHandlingEnabledEvent(enabled);
            }
        }

        public event MTBStageLoadLocationChangedHandler MTBStageLoadLocationChangedEvent {
            add {
                this.m_MTBStageLoadLocationChangedEvent = ((MTBStageLoadLocationChangedHandler)(Delegate.Combine(this.m_MTBStageLoadLocationChangedEvent, value)));
                // Independent of the enabled event: this list has its own first-subscriber check
                // and its own server hook.
                if ((this.m_ServerInstance != null) && m_MTBStageLoadLocationChangedEvent == value) {
                    m_ServerInstance.MTBStageLoadLocationChangedEvent += new MTBStageLoadLocationChangedHandler(this.OnMTBStageLoadLocationChangedEvent);
                }
            }
            remove {
                this.m_MTBStageLoadLocationChangedEvent = ((MTBStageLoadLocationChangedHandler)(Delegate.Remove(this.m_MTBStageLoadLocationChangedEvent, value)));
                // Only this event's hook is dropped when its list empties; the enabled event keeps
                // its hook if it has handlers.
                if ((this.m_ServerInstance != null) && m_MTBStageLoadLocationChangedEvent == null) {
                    m_ServerInstance.MTBStageLoadLocationChangedEvent -= new MTBStageLoadLocationChangedHandler(this.OnMTBStageLoadLocationChangedEvent);
                }
            }
        }

        public void OnMTBStageLoadLocationChangedEvent(MTBStageLoadLocation stageLoadLocation, double xPosition, double yPosition) {
            if ((base.m_EventQueueWorker != null)) {
                // The location and both positions are queued in parameter order, matching the
                // handler signature: location, X, then Y.
                base.m_EventQueueWorker.Add(this.m_MTBStageLoadLocationChangedEvent, new object[] {
                            stageLoadLocation,
                            xPosition,
                            yPosition});
                return;
            }
            // Direct path: the three values are passed unchanged to the handlers.
            if ((this.m_MTBStageLoadLocationChangedEvent != null)) {
                this.m_MTBStageLoadLocationChangedEvent(stageLoadLocation, xPosition, yPosition);
            }
        }

        public override void Advise(object toAdvise) {
            // A second Advise without Unadvise throws and leaves the current server bound.
            if ((this.m_ServerInstance != null)) {
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            }
            if ((toAdvise == null)) {
                throw new ArgumentNullException("toAdvise");
            }
            // A wrong type leaves m_ServerInstance null and is reported as
            // ArgumentOutOfRangeException with the cast error inside.
            try {
                this.m_ServerInstance = ((IMTBStageLoadWorkHandler)(toAdvise));
            }
            catch (InvalidCastException castEx) {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", castEx);
            }
            // Requested after the cast and before either server event is hooked.
            base.GetEventQueueWorker(m_ServerInstance, null);
            // Each event is hooked only if it already has local handlers. An empty one is hooked
            // later by its add accessor, which now sees the server.
            if ((this.m_MTBStageLoadWorkHandlingEnabledEvent != null)) {
                m_ServerInstance.MTBStageLoadWorkHandlingEnabledEvent += new MTBStageLoadWorkHandlingEnabledHandler(this.OnMTBStageLoadWorkHandlingEnabledEvent);
            }
            if ((this.m_MTBStageLoadLocationChangedEvent != null)) {
                m_ServerInstance.MTBStageLoadLocationChangedEvent += new MTBStageLoadLocationChangedHandler(this.OnMTBStageLoadLocationChangedEvent);
            }
        }

        public override void Unadvise(object toUnadvise) {
            // Returns at once when not advised; the argument is not used.
            if ((this.m_ServerInstance == null)) {
                return;
            }
            // The worker is released first. The local handler fields are not cleared.
            base.ReleaseEventQueueWorker();
            // Both server events are unhooked regardless of whether each was hooked. A fresh
            // delegate to the same method on this instance equals the added one, so the removal
            // can match.
            this.m_ServerInstance.MTBStageLoadWorkHandlingEnabledEvent -= new MTBStageLoadWorkHandlingEnabledHandler(this.OnMTBStageLoadWorkHandlingEnabledEvent);
            this.m_ServerInstance.MTBStageLoadLocationChangedEvent -= new MTBStageLoadLocationChangedHandler(this.OnMTBStageLoadLocationChangedEvent);
            // Cleared last, so Advise can bind a server again and the accessors stop touching this
            // one.
            this.m_ServerInstance = null;
        }
    }
}
