/*
 * Relays the status notification of an IMTBSafetyWatcher server, an isSafe flag plus a list of
 * unsafe components, to local subscribers. The custom event keeps the local delegate and hooks
 * OnMTBStatusChangedEvent onto the server only while advised and while at least one local handler
 * exists. OnMTBStatusChangedEvent queues the call on the base class worker when one exists and
 * otherwise calls the handlers directly. Advise binds one server; Unadvise releases the worker and
 * unhooks, keeping the local handlers for a later Advise.
 */
namespace ZENLELIO.MTB.Api {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Event sink forwarding the events of IMTBSafetyWatcher.<br />
    /// </summary>
    [ProgId("ZENLELIO.MTB2011.Api.MTBSafetyWatcherEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBSafetyWatcherEvents))]
    [Guid("E5202896-98DD-45AE-ADE4-28826E877274")]
    public class MTBSafetyWatcherEventSink : MTBEventSink {
        /// <summary>
        /// Set by Advise and cleared by Unadvise; while null, handlers are only stored.
        /// </summary>
        private IMTBSafetyWatcher m_ServerInstance;
        private MTBSafetyWatcherStatusChangedHandler m_MTBStatusChangedEvent;

        public event MTBSafetyWatcherStatusChangedHandler MTBStatusChangedEvent {
            add {
                this.m_MTBStatusChangedEvent = ((MTBSafetyWatcherStatusChangedHandler)(Delegate.Combine(this.m_MTBStatusChangedEvent, value)));
                // The combined delegate equals value only when the list was empty, so only the
                // first subscriber hooks the server and later ones share that hook.
                if ((this.m_ServerInstance != null) && m_MTBStatusChangedEvent == value) {
                    m_ServerInstance.MTBStatusChangedEvent += new MTBSafetyWatcherStatusChangedHandler(this.OnMTBStatusChangedEvent);
                }
            }
            remove {
                this.m_MTBStatusChangedEvent = ((MTBSafetyWatcherStatusChangedHandler)(Delegate.Remove(this.m_MTBStatusChangedEvent, value)));
                // Unhooks once the last handler is removed; while any remain, the single server
                // hook stays.
                if ((this.m_ServerInstance != null) && m_MTBStatusChangedEvent == null) {
                    m_ServerInstance.MTBStatusChangedEvent -= new MTBSafetyWatcherStatusChangedHandler(this.OnMTBStatusChangedEvent);
                }
            }
        }

        public void OnMTBStatusChangedEvent(bool isSafe, IList unsafeComponents) {
            if ((base.m_EventQueueWorker != null)) {
                // The list of unsafe components is placed in the queued array as the same
                // reference the server passed, after the flag.
                base.m_EventQueueWorker.Add(this.m_MTBStatusChangedEvent, new object[] {
                            isSafe,
                            unsafeComponents});
                return;
            }
            // Direct path, used when the base class holds no worker.
            if ((this.m_MTBStatusChangedEvent != null)) {
                this.m_MTBStatusChangedEvent(isSafe, unsafeComponents);
            }
        }

        public override void Advise(object toAdvise) {
            if ((this.m_ServerInstance != null)) {
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            }
            if ((toAdvise == null)) {
                throw new ArgumentNullException("toAdvise");
            }
            try {
                // On a wrong type, m_ServerInstance stays null, and the cast error is rethrown as
                // ArgumentOutOfRangeException.
                this.m_ServerInstance = ((IMTBSafetyWatcher)(toAdvise));
            }
            catch (InvalidCastException castEx) {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", castEx);
            }
            base.GetEventQueueWorker(m_ServerInstance, null);
            // A handler added before Advise is hooked here; one added afterwards is hooked by the
            // add accessor.
            if ((this.m_MTBStatusChangedEvent != null)) {
                m_ServerInstance.MTBStatusChangedEvent += new MTBSafetyWatcherStatusChangedHandler(this.OnMTBStatusChangedEvent);
            }
        }

        public override void Unadvise(object toUnadvise) {
            if ((this.m_ServerInstance == null)) {
                return;
            }
            // Unadvise releases the worker first, then drops the server hook, then clears the
            // server.
            base.ReleaseEventQueueWorker();
            this.m_ServerInstance.MTBStatusChangedEvent -= new MTBSafetyWatcherStatusChangedHandler(this.OnMTBStatusChangedEvent);
            this.m_ServerInstance = null;
        }
    }
}
