/*
 * Relays three value-change notifications from an IMTBParfocalParcentralValues server to local
 * subscribers: the parfocal value and the parcentral X and Y values. All three events share one
 * handler type, yet each keeps its own delegate list and its own relay method. Subscribing to one
 * of them therefore never attaches the others on the server. Advise binds one server and attaches
 * relays for lists that are already non-empty. The accessors attach or detach a relay as a list
 * becomes non-empty or empty, and each relay either queues its handlers and arguments on the
 * inherited worker or invokes them at once.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBParfocalParcentralValuesEvents))]
    [Guid("E5202874-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBParfocalParcentralValuesEventSink")]
    public class MTBParfocalParcentralValuesEventSink : MTBEventSink
    {
        /// <summary>
        /// The relay is attached only when this add makes the list non-empty. Example: adding h1
        /// gives [h1], which equals h1, so the relay is attached; adding h2 gives [h1, h2], which
        /// is not equal to h2, so the server subscription stays single.
        /// </summary>
        public event MTBParfocalParcentralValueChangedHandler MTBParfocalValueChangedEvent
        {
            add
            {
                this.m_MTBParfocalValueChangedEvent = (MTBParfocalParcentralValueChangedHandler)Delegate.Combine(this.m_MTBParfocalValueChangedEvent, value);
                // While advised, the first add attaches the server subscription.
                if (this.m_ServerInstance != null && m_MTBParfocalValueChangedEvent == value)
                {
                    this.m_ServerInstance.MTBParfocalValueChangedEvent += new MTBParfocalParcentralValueChangedHandler(this.OnMTBParfocalValueChangedEvent);
                }
            }
            remove
            {
                // Remove drops the last matching occurrence of value; the relay is detached only
                // once the list has become null.
                this.m_MTBParfocalValueChangedEvent = (MTBParfocalParcentralValueChangedHandler)Delegate.Remove(this.m_MTBParfocalValueChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBParfocalValueChangedEvent == null)
                {
                    this.m_ServerInstance.MTBParfocalValueChangedEvent -= new MTBParfocalParcentralValueChangedHandler(this.OnMTBParfocalValueChangedEvent);
                }
            }
        }

        /// <summary>
        /// The X event uses the same delegate type as the parfocal event but its own field, so
        /// handlers on one are never called for the other.
        /// </summary>
        public event MTBParfocalParcentralValueChangedHandler MTBParcentralXValueChangedEvent
        {
            add
            {
                this.m_MTBParcentralXValueChangedEvent = (MTBParfocalParcentralValueChangedHandler)Delegate.Combine(this.m_MTBParcentralXValueChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBParcentralXValueChangedEvent == value)
                {
                    this.m_ServerInstance.MTBParcentralXValueChangedEvent += new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralXValueChangedEvent);
                }
            }
            remove
            {
                this.m_MTBParcentralXValueChangedEvent = (MTBParfocalParcentralValueChangedHandler)Delegate.Remove(this.m_MTBParcentralXValueChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBParcentralXValueChangedEvent == null)
                {
                    this.m_ServerInstance.MTBParcentralXValueChangedEvent -= new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralXValueChangedEvent);
                }
            }
        }

        /// <summary>
        /// The Y event works the same way as X, with OnMTBParcentralYValueChangedEvent as its
        /// relay.
        /// </summary>
        public event MTBParfocalParcentralValueChangedHandler MTBParcentralYValueChangedEvent
        {
            add
            {
                this.m_MTBParcentralYValueChangedEvent = (MTBParfocalParcentralValueChangedHandler)Delegate.Combine(this.m_MTBParcentralYValueChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBParcentralYValueChangedEvent == value)
                {
                    this.m_ServerInstance.MTBParcentralYValueChangedEvent += new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralYValueChangedEvent);
                }
            }
            remove
            {
                this.m_MTBParcentralYValueChangedEvent = (MTBParfocalParcentralValueChangedHandler)Delegate.Remove(this.m_MTBParcentralYValueChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBParcentralYValueChangedEvent == null)
                {
                    this.m_ServerInstance.MTBParcentralYValueChangedEvent -= new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralYValueChangedEvent);
                }
            }
        }

        /// <summary>
        /// Called by the server. The handler list is read once, so a queued item keeps the handlers
        /// present at this moment. Without a worker the handlers run synchronously on the raising
        /// thread, and ?. skips an empty list.
        /// </summary>
        public void OnMTBParfocalValueChangedEvent(int[] componentPositions, Hashtable parfocalValues)
        {
            if (m_EventQueueWorker != null)
            {
                // The object array keeps the argument order componentPositions, parfocalValues and
                // stores the caller's array and Hashtable references, not copies of them.
                m_EventQueueWorker.Add(m_MTBParfocalValueChangedEvent, new object[] { componentPositions, parfocalValues });
            }
            else
            {
                this.m_MTBParfocalValueChangedEvent?.Invoke(componentPositions, parfocalValues);
            }

        }

        /// <summary>
        /// Same relay logic for the X values: the parcentral values follow the component positions
        /// in the array.
        /// </summary>
        public void OnMTBParcentralXValueChangedEvent(int[] componentPositions, Hashtable parcentralValues)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBParcentralXValueChangedEvent, new object[] { componentPositions, parcentralValues });
            }
            else
            {
                this.m_MTBParcentralXValueChangedEvent?.Invoke(componentPositions, parcentralValues);
            }

        }

        public void OnMTBParcentralYValueChangedEvent(int[] componentPositions, Hashtable parcentralValues)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBParcentralYValueChangedEvent, new object[] { componentPositions, parcentralValues });
            }
            else
            {
                this.m_MTBParcentralYValueChangedEvent?.Invoke(componentPositions, parcentralValues);
            }

        }

        /// <summary>
        /// The checks run in order: already advised, then null, then an object that is not an
        /// IMTBParfocalParcentralValues, whose cast failure becomes an ArgumentOutOfRangeException.
        /// The server is stored only after a successful cast.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (toAdvise == null)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBParfocalParcentralValues)toAdvise;
            }
            catch (InvalidCastException ex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
            }
            // The queue worker is requested before any relay is attached, so no relay fires before
            // this call completes.
            this.GetEventQueueWorker(m_ServerInstance);
            // Each of the three relays is attached independently, and only for events whose local
            // lists are already non-empty; the rest attach later through their add accessors.
            if (this.m_MTBParfocalValueChangedEvent != null)
            {
                m_ServerInstance.MTBParfocalValueChangedEvent += new MTBParfocalParcentralValueChangedHandler(this.OnMTBParfocalValueChangedEvent);
            }

            if (this.m_MTBParcentralXValueChangedEvent != null)
            {
                m_ServerInstance.MTBParcentralXValueChangedEvent += new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralXValueChangedEvent);
            }

            if (this.m_MTBParcentralYValueChangedEvent != null)
            {
                m_ServerInstance.MTBParcentralYValueChangedEvent += new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralYValueChangedEvent);
            }
        }

        /// <summary>
        /// Returns quietly when not advised. Otherwise the worker is released first, and then all
        /// three relays are detached whether or not they were attached.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;
            this.ReleaseEventQueueWorker();
            m_ServerInstance.MTBParfocalValueChangedEvent -= new MTBParfocalParcentralValueChangedHandler(this.OnMTBParfocalValueChangedEvent);

            m_ServerInstance.MTBParcentralXValueChangedEvent -= new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralXValueChangedEvent);

            m_ServerInstance.MTBParcentralYValueChangedEvent -= new MTBParfocalParcentralValueChangedHandler(this.OnMTBParcentralYValueChangedEvent);
            // Clearing the reference lets Advise run again; the local handler lists survive and
            // are reattached on the next Advise.
            m_ServerInstance = null;
        }

        /// <summary>
        /// The bound server, null while unadvised; all accessors test it before touching the
        /// server.
        /// </summary>
        private IMTBParfocalParcentralValues m_ServerInstance;

        /// <summary>
        /// Local handler lists, one per event and null when empty; each relay method reads only its
        /// own list.
        /// </summary>
        private MTBParfocalParcentralValueChangedHandler m_MTBParfocalValueChangedEvent;

        private MTBParfocalParcentralValueChangedHandler m_MTBParcentralXValueChangedEvent;

        private MTBParfocalParcentralValueChangedHandler m_MTBParcentralYValueChangedEvent;
    }
}
