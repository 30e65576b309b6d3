/*
 * Relays the running-state notification of an IMTBScript server to local subscribers. Local
 * handlers are kept in a private delegate, and the custom event hooks
 * OnMTBScriptRunningStateChangedEvent onto the server only while the sink is advised and has at
 * least one handler. The On method queues the running state on the base class event queue worker
 * when one exists and otherwise calls the handlers at once. Advise binds a single server; Unadvise
 * releases the worker, unhooks, and keeps the local handlers for the next Advise.
 */
namespace ZENLELIO.MTB.Api {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Event sink forwarding the events of IMTBScript.<br />
    /// </summary>
    [ProgId("ZENLELIO.MTB2011.Api.MTBScriptEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBScriptEvents))]
    [Guid("E520289B-98DD-45AE-ADE4-28826E877274")]
    public class MTBScriptEventSink : MTBEventSink {
        /// <summary>
        /// Non-null exactly between a successful Advise and the next Unadvise.
        /// </summary>
        private IMTBScript m_ServerInstance;
        private MTBScriptRunningStateChangedHandler m_MTBScriptRunningStateChangedEvent;

        public event MTBScriptRunningStateChangedHandler MTBScriptRunningStateChangedEvent {
            add {
                this.m_MTBScriptRunningStateChangedEvent = ((MTBScriptRunningStateChangedHandler)(Delegate.Combine(this.m_MTBScriptRunningStateChangedEvent, value)));
                // First-subscriber rule: with an empty list, Combine returns value itself and the
                // server is hooked. Any later handler produces a new combined delegate unequal to
                // value, so the hook is not duplicated.
                if ((this.m_ServerInstance != null) && m_MTBScriptRunningStateChangedEvent == value) {
                    m_ServerInstance.MTBScriptRunningStateChangedEvent += new MTBScriptRunningStateChangedHandler(this.OnMTBScriptRunningStateChangedEvent);
                }
            }
            remove {
                this.m_MTBScriptRunningStateChangedEvent = ((MTBScriptRunningStateChangedHandler)(Delegate.Remove(this.m_MTBScriptRunningStateChangedEvent, value)));
                // Unhooks only when removal leaves the list empty.
                if ((this.m_ServerInstance != null) && m_MTBScriptRunningStateChangedEvent == null) {
                    m_ServerInstance.MTBScriptRunningStateChangedEvent -= new MTBScriptRunningStateChangedHandler(this.OnMTBScriptRunningStateChangedEvent);
                }
            }
        }

        public void OnMTBScriptRunningStateChangedEvent(MTBScriptRunningState runningState) {
            if ((base.m_EventQueueWorker != null)) {
                // The current delegate and the boxed running state are queued; the method then
                // returns without calling any handler.
                base.m_EventQueueWorker.Add(this.m_MTBScriptRunningStateChangedEvent, new object[] {
                            runningState});
                return;
            }
            // Without a worker, the handlers run on the thread that raised the server event, and
            // only if the list is not empty.
            if ((this.m_MTBScriptRunningStateChangedEvent != null)) {
                this.m_MTBScriptRunningStateChangedEvent(runningState);
            }
        }

        public override void Advise(object toAdvise) {
            // Rejects a second Advise so the sink never holds two servers.
            if ((this.m_ServerInstance != null)) {
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            }
            if ((toAdvise == null)) {
                throw new ArgumentNullException("toAdvise");
            }
            try {
                // If the object is not an IMTBScript, the field stays null and an
                // ArgumentOutOfRangeException wraps the cast error.
                this.m_ServerInstance = ((IMTBScript)(toAdvise));
            }
            catch (InvalidCastException castEx) {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", castEx);
            }
            // Requested only after the cast succeeded and before the event is hooked.
            base.GetEventQueueWorker(m_ServerInstance, null);
            if ((this.m_MTBScriptRunningStateChangedEvent != null)) {
                m_ServerInstance.MTBScriptRunningStateChangedEvent += new MTBScriptRunningStateChangedHandler(this.OnMTBScriptRunningStateChangedEvent);
            }
        }

        public override void Unadvise(object toUnadvise) {
            // Not advised: nothing to release or unhook.
            if ((this.m_ServerInstance == null)) {
                return;
            }
            base.ReleaseEventQueueWorker();
            // A new delegate for the same method on this instance compares equal to the one added,
            // so the removal matches it.
            this.m_ServerInstance.MTBScriptRunningStateChangedEvent -= new MTBScriptRunningStateChangedHandler(this.OnMTBScriptRunningStateChangedEvent);
            this.m_ServerInstance = null;
        }
    }
}
