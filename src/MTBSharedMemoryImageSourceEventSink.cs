/*
 * Relays the snap-received notification of an IMTBSharedMemoryImageSource server to local
 * subscribers; each notification carries a shared memory name, a frame count and a frame time. The
 * public event forwards to OnSnapReceived, which the sink hooks onto the server only while advised
 * and while at least one local handler exists. OnSnapReceived queues the three values on the base
 * class event queue worker when one exists and otherwise calls the handlers directly. Advise must
 * precede any forwarding; Unadvise stops it and keeps the local handlers for a later Advise.
 */
namespace ZENLELIO.MTB.Api {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Event sink forwarding the events of IMTBSharedMemoryImageSource.<br />
    /// </summary>
    [ProgId("ZENLELIO.MTB2011.Api.MTBSharedMemoryImageSourceEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBSharedMemoryImageSourceEvents))]
    [Guid("E52028C2-98DD-45AE-ADE4-28826E877274")]
    public class MTBSharedMemoryImageSourceEventSink : MTBEventSink {
        /// <summary>
        /// Null while not advised; the accessors then only update the local delegate.
        /// </summary>
        private IMTBSharedMemoryImageSource m_ServerInstance;
        /// <summary>
        /// Local invocation list for the public snap-received event; it is kept across Unadvise.
        /// </summary>
        private MTBSharedMemoryImageSnapReceivedHandler m_MTBSnapReceivedEvent;

        public event MTBSharedMemoryImageSnapReceivedHandler MTBSharedMemoryImageSnapReceivedEvent {
            add {
                this.m_MTBSnapReceivedEvent = ((MTBSharedMemoryImageSnapReceivedHandler)(Delegate.Combine(this.m_MTBSnapReceivedEvent, value)));
                // The server is hooked only when this handler is the first one: Combine of null
                // and value returns value, while a non-empty list yields a new delegate unequal to
                // value.
                if ((this.m_ServerInstance != null) && m_MTBSnapReceivedEvent == value) {
                    m_ServerInstance.MTBSharedMemoryImageSnapReceivedEvent += new MTBSharedMemoryImageSnapReceivedHandler(this.OnSnapReceived);
                }
            }
            remove {
                this.m_MTBSnapReceivedEvent = ((MTBSharedMemoryImageSnapReceivedHandler)(Delegate.Remove(this.m_MTBSnapReceivedEvent, value)));
                // Dropping the last handler leaves null and unhooks; removing one of two leaves
                // the hook in place.
                if ((this.m_ServerInstance != null) && m_MTBSnapReceivedEvent == null) {
                    m_ServerInstance.MTBSharedMemoryImageSnapReceivedEvent -= new MTBSharedMemoryImageSnapReceivedHandler(this.OnSnapReceived);
                }
            }
        }

        public void OnSnapReceived(string sharedMemoryName, ulong frameCount, System.DateTime frameTime) {
            // Queued in parameter order: name, frame count, frame time. The delegate captured here
            // is the list as it stands now.
            if ((base.m_EventQueueWorker != null)) {
                base.m_EventQueueWorker.Add(this.m_MTBSnapReceivedEvent, new object[] {
                            sharedMemoryName,
                            frameCount,
                            frameTime});
                return;
            }
            // Direct path: the handlers run on the thread that raised the server event.
            if ((this.m_MTBSnapReceivedEvent != null)) {
                this.m_MTBSnapReceivedEvent(sharedMemoryName, frameCount, frameTime);
            }
        }

        public override void Advise(object toAdvise) {
            // Only one server per sink; call Unadvise before advising another.
            if ((this.m_ServerInstance != null)) {
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            }
            if ((toAdvise == null)) {
                throw new ArgumentNullException("toAdvise");
            }
            try {
                // A failed cast leaves the sink unadvised and wraps the InvalidCastException in an
                // ArgumentOutOfRangeException.
                this.m_ServerInstance = ((IMTBSharedMemoryImageSource)(toAdvise));
            }
            catch (InvalidCastException castEx) {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", castEx);
            }
            // Requested before the server event is hooked below.
            base.GetEventQueueWorker(m_ServerInstance, null);
            if ((this.m_MTBSnapReceivedEvent != null)) {
                // Hooked here only if handlers were added before Advise; otherwise the add
                // accessor hooks on the first subscriber.
                m_ServerInstance.MTBSharedMemoryImageSnapReceivedEvent += new MTBSharedMemoryImageSnapReceivedHandler(this.OnSnapReceived);
            }
        }

        public override void Unadvise(object toUnadvise) {
            if ((this.m_ServerInstance == null)) {
                return;
            }
            // Releases the worker before unhooking; the local handler list stays for a later
            // Advise.
            base.ReleaseEventQueueWorker();
            this.m_ServerInstance.MTBSharedMemoryImageSnapReceivedEvent -= new MTBSharedMemoryImageSnapReceivedHandler(this.OnSnapReceived);
            this.m_ServerInstance = null;
        }
    }
}
