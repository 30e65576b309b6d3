/*
 * Relays six notifications of an IMTBLEDArraySampleFinder server to local subscribers. Each
 * notification has three parts: a private delegate, a custom event and an On method. The event's
 * accessors hook or unhook one server event as the local list turns non-empty or empty, and the
 * server calls the On method. The On methods hand the current delegate and the arguments to the
 * base class event queue worker when one exists; otherwise they call the handlers on the thread
 * that raised the server event. Advise attaches to one server and hooks every event that already
 * has local handlers; Unadvise detaches all six.
 */
namespace ZENLELIO.MTB.Api {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Event sink forwarding the events of IMTBLEDArraySampleFinder.<br />
    /// </summary>
    [ProgId("ZENLELIO.MTB2011.Api.MTBLEDArraySampleFinderEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E52028BF-98DD-45AE-ADE4-28826E877274")]
    public class MTBLEDArraySampleFinderEventSink : MTBEventSink {
        /// <summary>
        /// Null while not advised. Advise refuses to run while it is set, and the event accessors
        /// touch the server only when it is set.
        /// </summary>
        private IMTBLEDArraySampleFinder m_ServerInstance;
        /// <summary>
        /// Each of these six fields holds the local invocation list for one event and is not
        /// cleared by Unadvise. Handlers added before Advise, or kept across an Unadvise, are
        /// therefore hooked again by the next Advise.
        /// </summary>
        private MTBLEDArraySampleFinderPatternChangedHandler m_MTBPatternChangedEvent;
        private MTBLEDArraySampleFinderBitmaskPatternChangedHandler m_MTBBitmaskPatternChangedEvent;
        private MTBLEDArraySampleFinderSubPatternCountChangedHandler m_MTBSubPatternCountChangedEvent;
        private MTBLEDArraySampleFinderSelectedSubPatternChangedHandler m_MTBSelectedSubPatternChangedEvent;
        private MTBLEDArraySampleFinderOperationModeChangedHandler m_MTBOperationModeChangedEvent;
        private MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler m_MTBTriggerBufferEntryExtendedChangedEvent;

        public event MTBLEDArraySampleFinderPatternChangedHandler MTBPatternChangedEvent {
            add {
                this.m_MTBPatternChangedEvent = ((MTBLEDArraySampleFinderPatternChangedHandler)(Delegate.Combine(this.m_MTBPatternChangedEvent, value)));
                // Hooks the server only for the first subscriber. With the field null, adding
                // handler A yields A itself and the check passes. Adding B afterwards yields a new
                // combined delegate that is not equal to B, so the server keeps a single hook to
                // OnMTBPatternChangedEvent.
                if ((this.m_ServerInstance != null) && m_MTBPatternChangedEvent == value) {
                    m_ServerInstance.MTBPatternChangedEvent += new MTBLEDArraySampleFinderPatternChangedHandler(this.OnMTBPatternChangedEvent);
                }
            }
            remove {
                this.m_MTBPatternChangedEvent = ((MTBLEDArraySampleFinderPatternChangedHandler)(Delegate.Remove(this.m_MTBPatternChangedEvent, value)));
                // Unhooks only when the last handler goes. Removing A from A+B leaves B, and the
                // server stays hooked; removing B then leaves null, and the hook is dropped.
                if ((this.m_ServerInstance != null) && m_MTBPatternChangedEvent == null) {
                    m_ServerInstance.MTBPatternChangedEvent -= new MTBLEDArraySampleFinderPatternChangedHandler(this.OnMTBPatternChangedEvent);
                }
            }
        }

        public event MTBLEDArraySampleFinderBitmaskPatternChangedHandler MTBBitmaskPatternChangedEvent {
            add {
                this.m_MTBBitmaskPatternChangedEvent = ((MTBLEDArraySampleFinderBitmaskPatternChangedHandler)(Delegate.Combine(this.m_MTBBitmaskPatternChangedEvent, value)));
                // Same first-subscriber rule as the pattern event. A second handler never adds a
                // second server hook, so one server raise reaches each local handler once.
                if ((this.m_ServerInstance != null) && m_MTBBitmaskPatternChangedEvent == value) {
                    m_ServerInstance.MTBBitmaskPatternChangedEvent += new MTBLEDArraySampleFinderBitmaskPatternChangedHandler(this.OnMTBBitmaskPatternChangedEvent);
                }
            }
            remove {
                this.m_MTBBitmaskPatternChangedEvent = ((MTBLEDArraySampleFinderBitmaskPatternChangedHandler)(Delegate.Remove(this.m_MTBBitmaskPatternChangedEvent, value)));
                // Removing a handler that is not in the list returns the list unchanged. If other
                // handlers remain, the hook stays in place.
                if ((this.m_ServerInstance != null) && m_MTBBitmaskPatternChangedEvent == null) {
                    m_ServerInstance.MTBBitmaskPatternChangedEvent -= new MTBLEDArraySampleFinderBitmaskPatternChangedHandler(this.OnMTBBitmaskPatternChangedEvent);
                }
            }
        }

        public event MTBLEDArraySampleFinderSubPatternCountChangedHandler MTBSubPatternCountChangedEvent {
            add {
                this.m_MTBSubPatternCountChangedEvent = ((MTBLEDArraySampleFinderSubPatternCountChangedHandler)(Delegate.Combine(this.m_MTBSubPatternCountChangedEvent, value)));
                // While not advised, the handler is only stored here; Advise does the hooking
                // later.
                if ((this.m_ServerInstance != null) && m_MTBSubPatternCountChangedEvent == value) {
                    m_ServerInstance.MTBSubPatternCountChangedEvent += new MTBLEDArraySampleFinderSubPatternCountChangedHandler(this.OnMTBSubPatternCountChangedEvent);
                }
            }
            remove {
                this.m_MTBSubPatternCountChangedEvent = ((MTBLEDArraySampleFinderSubPatternCountChangedHandler)(Delegate.Remove(this.m_MTBSubPatternCountChangedEvent, value)));
                // Keeps the server hook as long as any sub-pattern count handler remains.
                if ((this.m_ServerInstance != null) && m_MTBSubPatternCountChangedEvent == null) {
                    m_ServerInstance.MTBSubPatternCountChangedEvent -= new MTBLEDArraySampleFinderSubPatternCountChangedHandler(this.OnMTBSubPatternCountChangedEvent);
                }
            }
        }

        public event MTBLEDArraySampleFinderSelectedSubPatternChangedHandler MTBSelectedSubPatternChangedEvent {
            add {
                this.m_MTBSelectedSubPatternChangedEvent = ((MTBLEDArraySampleFinderSelectedSubPatternChangedHandler)(Delegate.Combine(this.m_MTBSelectedSubPatternChangedEvent, value)));
                // Checked after Combine, so the comparison sees the list including value.
                if ((this.m_ServerInstance != null) && m_MTBSelectedSubPatternChangedEvent == value) {
                    m_ServerInstance.MTBSelectedSubPatternChangedEvent += new MTBLEDArraySampleFinderSelectedSubPatternChangedHandler(this.OnMTBSelectedSubPatternChangedEvent);
                }
            }
            remove {
                this.m_MTBSelectedSubPatternChangedEvent = ((MTBLEDArraySampleFinderSelectedSubPatternChangedHandler)(Delegate.Remove(this.m_MTBSelectedSubPatternChangedEvent, value)));
                // The server hook is removed only when this event's own list is empty; the other
                // five events are unaffected.
                if ((this.m_ServerInstance != null) && m_MTBSelectedSubPatternChangedEvent == null) {
                    m_ServerInstance.MTBSelectedSubPatternChangedEvent -= new MTBLEDArraySampleFinderSelectedSubPatternChangedHandler(this.OnMTBSelectedSubPatternChangedEvent);
                }
            }
        }

        public event MTBLEDArraySampleFinderOperationModeChangedHandler MTBOperationModeChangedEvent {
            add {
                this.m_MTBOperationModeChangedEvent = ((MTBLEDArraySampleFinderOperationModeChangedHandler)(Delegate.Combine(this.m_MTBOperationModeChangedEvent, value)));
                if ((this.m_ServerInstance != null) && m_MTBOperationModeChangedEvent == value) {
                    m_ServerInstance.MTBOperationModeChangedEvent += new MTBLEDArraySampleFinderOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
                }
            }
            remove {
                this.m_MTBOperationModeChangedEvent = ((MTBLEDArraySampleFinderOperationModeChangedHandler)(Delegate.Remove(this.m_MTBOperationModeChangedEvent, value)));
                if ((this.m_ServerInstance != null) && m_MTBOperationModeChangedEvent == null) {
                    m_ServerInstance.MTBOperationModeChangedEvent -= new MTBLEDArraySampleFinderOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
                }
            }
        }

        public event MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler MTBTriggerBufferEntryExtendedChangedEvent {
            add {
                this.m_MTBTriggerBufferEntryExtendedChangedEvent = ((MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler)(Delegate.Combine(this.m_MTBTriggerBufferEntryExtendedChangedEvent, value)));
                // Hooking from the accessor happens only after Advise has set m_ServerInstance.
                if ((this.m_ServerInstance != null) && m_MTBTriggerBufferEntryExtendedChangedEvent == value) {
                    m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent += new MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler(this.OnMTBTriggerBufferEntryExtendedChangedEvent);
                }
            }
            remove {
                this.m_MTBTriggerBufferEntryExtendedChangedEvent = ((MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler)(Delegate.Remove(this.m_MTBTriggerBufferEntryExtendedChangedEvent, value)));
                if ((this.m_ServerInstance != null) && m_MTBTriggerBufferEntryExtendedChangedEvent == null) {
                    m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent -= new MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler(this.OnMTBTriggerBufferEntryExtendedChangedEvent);
                }
            }
        }

        public void OnMTBPatternChangedEvent(MTBLEDArraySampleFinderContrastType contrastType, ushort ledpairNumber) {
            // With a queue worker, the current delegate is queued with the arguments in an object
            // array in parameter order, and the method returns without calling any handler itself.
            // The delegate is captured now, so handlers added after this point do not receive this
            // queued call.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBPatternChangedEvent, new object[] {
                            contrastType,
                            ledpairNumber});
                return;
            }
            // Without a worker, the handlers run synchronously on the thread that raised the
            // server event. The null check covers an empty local list.
            if ((this.m_MTBPatternChangedEvent != null)) {
                this.m_MTBPatternChangedEvent(contrastType, ledpairNumber);
            }
        }

        public void OnMTBBitmaskPatternChangedEvent(MTBLEDArrayContrastTypeBitmask contrastType, ushort ledCount, byte[] arrBitmask) {
            // The LED count and the bitmask array go into the queued array next to the contrast
            // type, in the order of the handler's parameters.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBBitmaskPatternChangedEvent, new object[] {
                            contrastType,
                            ledCount,
                            arrBitmask});
                return;
            }
            // Direct path: the array reference received from the server is passed on to the
            // handlers.
            if ((this.m_MTBBitmaskPatternChangedEvent != null)) {
                this.m_MTBBitmaskPatternChangedEvent(contrastType, ledCount, arrBitmask);
            }
        }

        public void OnMTBSubPatternCountChangedEvent(byte subPatternCount) {
            // One-element argument array; the byte count is boxed into it.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBSubPatternCountChangedEvent, new object[] {
                            subPatternCount});
                return;
            }
            if ((this.m_MTBSubPatternCountChangedEvent != null)) {
                this.m_MTBSubPatternCountChangedEvent(subPatternCount);
            }
        }

        public void OnMTBSelectedSubPatternChangedEvent(byte subPatternIndex) {
            // Same queue-or-direct choice as the other On methods, applied to the selected
            // sub-pattern index.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBSelectedSubPatternChangedEvent, new object[] {
                            subPatternIndex});
                return;
            }
            if ((this.m_MTBSelectedSubPatternChangedEvent != null)) {
                this.m_MTBSelectedSubPatternChangedEvent(subPatternIndex);
            }
        }

        public void OnMTBOperationModeChangedEvent(MTBLEDArraySampleFinderOperationMode operationMode) {
            // The operation mode value is boxed into the queued array.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBOperationModeChangedEvent, new object[] {
                            operationMode});
                return;
            }
            if ((this.m_MTBOperationModeChangedEvent != null)) {
                this.m_MTBOperationModeChangedEvent(operationMode);
            }
        }

        public void OnMTBTriggerBufferEntryExtendedChangedEvent(byte entryNumber, System.Collections.Hashtable brightness, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration) {
            if ((base.m_EventQueueWorker != null)) {
                // All six arguments are kept in parameter order, matching the delegate signature
                // they are later passed to.
                base.m_EventQueueWorker.Add(this.m_MTBTriggerBufferEntryExtendedChangedEvent, new object[] {
                            entryNumber,
                            brightness,
                            subPatternIndex,
                            onDuration,
                            offDuration,
                            patternDuration});
                return;
            }
            // Without a worker, all six values go straight to the handlers in the same order.
            if ((this.m_MTBTriggerBufferEntryExtendedChangedEvent != null)) {
                this.m_MTBTriggerBufferEntryExtendedChangedEvent(entryNumber, brightness, subPatternIndex, onDuration, offDuration, patternDuration);
            }
        }

        public override void Advise(object toAdvise) {
            // A sink serves one server at a time; a second Advise without Unadvise throws and
            // keeps the current server.
            if ((this.m_ServerInstance != null)) {
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            }
            if ((toAdvise == null)) {
                throw new ArgumentNullException("toAdvise");
            }
            // A failing cast leaves m_ServerInstance null, so the sink stays unadvised and Advise
            // can be retried. The InvalidCastException is kept as the inner exception.
            try {
                this.m_ServerInstance = ((IMTBLEDArraySampleFinder)(toAdvise));
            }
            catch (InvalidCastException castEx) {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", castEx);
            }
            // Called after the cast succeeds and before any server event is hooked, so no server
            // event reaches an On method before the worker request.
            base.GetEventQueueWorker(m_ServerInstance, null);
            // Only events that already have local handlers are hooked here. Events that are still
            // empty are hooked later by their add accessors, which now see a non-null server.
            if ((this.m_MTBPatternChangedEvent != null)) {
                m_ServerInstance.MTBPatternChangedEvent += new MTBLEDArraySampleFinderPatternChangedHandler(this.OnMTBPatternChangedEvent);
            }
            if ((this.m_MTBBitmaskPatternChangedEvent != null)) {
                m_ServerInstance.MTBBitmaskPatternChangedEvent += new MTBLEDArraySampleFinderBitmaskPatternChangedHandler(this.OnMTBBitmaskPatternChangedEvent);
            }
            if ((this.m_MTBSubPatternCountChangedEvent != null)) {
                m_ServerInstance.MTBSubPatternCountChangedEvent += new MTBLEDArraySampleFinderSubPatternCountChangedHandler(this.OnMTBSubPatternCountChangedEvent);
            }
            if ((this.m_MTBSelectedSubPatternChangedEvent != null)) {
                m_ServerInstance.MTBSelectedSubPatternChangedEvent += new MTBLEDArraySampleFinderSelectedSubPatternChangedHandler(this.OnMTBSelectedSubPatternChangedEvent);
            }
            if ((this.m_MTBOperationModeChangedEvent != null)) {
                m_ServerInstance.MTBOperationModeChangedEvent += new MTBLEDArraySampleFinderOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
            }
            if ((this.m_MTBTriggerBufferEntryExtendedChangedEvent != null)) {
                m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent += new MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler(this.OnMTBTriggerBufferEntryExtendedChangedEvent);
            }
        }

        public override void Unadvise(object toUnadvise) {
            // A sink that is not advised returns at once, so a second Unadvise does nothing. The
            // argument is not used.
            if ((this.m_ServerInstance == null)) {
                return;
            }
            // The worker is released before the server hooks are dropped. The local handler fields
            // are left untouched.
            base.ReleaseEventQueueWorker();
            // All six server events are unhooked whether or not they were hooked. A new delegate
            // to the same method on this instance equals the one that was added, which lets the
            // removal match.
            this.m_ServerInstance.MTBPatternChangedEvent -= new MTBLEDArraySampleFinderPatternChangedHandler(this.OnMTBPatternChangedEvent);
            this.m_ServerInstance.MTBBitmaskPatternChangedEvent -= new MTBLEDArraySampleFinderBitmaskPatternChangedHandler(this.OnMTBBitmaskPatternChangedEvent);
            this.m_ServerInstance.MTBSubPatternCountChangedEvent -= new MTBLEDArraySampleFinderSubPatternCountChangedHandler(this.OnMTBSubPatternCountChangedEvent);
            this.m_ServerInstance.MTBSelectedSubPatternChangedEvent -= new MTBLEDArraySampleFinderSelectedSubPatternChangedHandler(this.OnMTBSelectedSubPatternChangedEvent);
            this.m_ServerInstance.MTBOperationModeChangedEvent -= new MTBLEDArraySampleFinderOperationModeChangedHandler(this.OnMTBOperationModeChangedEvent);
            this.m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent -= new MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler(this.OnMTBTriggerBufferEntryExtendedChangedEvent);
            // Clearing the server last lets Advise run again. Until then, the accessors only store
            // handlers without touching any server.
            this.m_ServerInstance = null;
        }
    }
}
