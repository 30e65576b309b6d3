/*
 * Relays the pattern-changed notification of an IMTBLEDArray3 server to local subscribers. Local
 * handlers live in a private delegate. OnPatternChanged is hooked onto the server only while the
 * sink is advised and at least one local handler exists. OnPatternChanged either queues the call
 * on the base class event queue worker or invokes the handlers directly. Unadvise detaches from
 * the server but keeps the local handlers, so a later Advise hooks them again.
 */
namespace ZENLELIO.MTB.Api {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Event sink forwarding the events of IMTBLEDArray3.<br />
    /// </summary>
    [ProgId("ZENLELIO.MTB2011.Api.MTBLEDArray3EventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBLEDArray3Events))]
    [Guid("E52028C6-98DD-45AE-ADE4-28826E877274")]
    public class MTBLEDArray3EventSink : MTBEventSink {
        /// <summary>
        /// Null while not advised; Advise, Unadvise and both event accessors use it as the advised
        /// flag.
        /// </summary>
        private IMTBLEDArray3 m_ServerInstance;
        private MTBLEDArray3PatternChangedHandler m_MTBPatternChangedEvent;

        public event MTBLEDArray3PatternChangedHandler MTBPatternChangedEvent {
            add {
                this.m_MTBPatternChangedEvent = ((MTBLEDArray3PatternChangedHandler)(Delegate.Combine(this.m_MTBPatternChangedEvent, value)));
                // Combine returns value itself only when the list was empty, so only the first
                // subscriber hooks the server. Adding A to null gives A and hooks; adding B then
                // gives a new A+B delegate unequal to B, so no second hook is made.
                if ((this.m_ServerInstance != null) && m_MTBPatternChangedEvent == value) {
                    m_ServerInstance.MTBPatternChangedEvent += new MTBLEDArray3PatternChangedHandler(this.OnPatternChanged);
                }
            }
            remove {
                this.m_MTBPatternChangedEvent = ((MTBLEDArray3PatternChangedHandler)(Delegate.Remove(this.m_MTBPatternChangedEvent, value)));
                // Unhooks only when the last handler is gone: removing A from A+B leaves B and the
                // hook stays.
                if ((this.m_ServerInstance != null) && m_MTBPatternChangedEvent == null) {
                    m_ServerInstance.MTBPatternChangedEvent -= new MTBLEDArray3PatternChangedHandler(this.OnPatternChanged);
                }
            }
        }

        public void OnPatternChanged(IContrastPattern pattern) {
            if ((base.m_EventQueueWorker != null)) {
                // The delegate is captured at this moment, so handlers added later do not receive
                // this queued call.
                base.m_EventQueueWorker.Add(this.m_MTBPatternChangedEvent, new object[] {
                            pattern});
                return;
            }
            if ((this.m_MTBPatternChangedEvent != null)) {
                this.m_MTBPatternChangedEvent(pattern);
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
                // A failed cast leaves m_ServerInstance null, so Advise can be retried.
                this.m_ServerInstance = ((IMTBLEDArray3)(toAdvise));
            }
            catch (InvalidCastException castEx) {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", castEx);
            }
            base.GetEventQueueWorker(m_ServerInstance, null);
            if ((this.m_MTBPatternChangedEvent != null)) {
                m_ServerInstance.MTBPatternChangedEvent += new MTBLEDArray3PatternChangedHandler(this.OnPatternChanged);
            }
        }

        public override void Unadvise(object toUnadvise) {
            if ((this.m_ServerInstance == null)) {
                return;
            }
            base.ReleaseEventQueueWorker();
            this.m_ServerInstance.MTBPatternChangedEvent -= new MTBLEDArray3PatternChangedHandler(this.OnPatternChanged);
            this.m_ServerInstance = null;
        }
    }
}
