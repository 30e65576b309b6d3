/*
 * Relays ring-buffer trigger-mode changes from an IMTBLambdaDGTrigger server to local subscribers.
 * Advise binds one server and attaches the relay if handlers already exist. The event accessors
 * attach the relay on the first handler and detach it on the last while advised. Each notification
 * goes through the inherited queue worker when present, or otherwise runs the handlers directly.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBLambdaDGTriggerEvents))]
    [Guid("E5202820-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBLambdaDGTriggerEventSink")]
    public class MTBLambdaDGTriggerEventSink : MTBEventSink
    {
        public event MTBLambdaDGRingBufferTriggerModeChangedHandler MTBRingBufferTriggerModeChangedEvent
        {
            add
            {
                // The relay condition holds only for the first handler: a combined list of two
                // delegates never equals the single value just added.
                this.m_MTBRingBufferTriggerModeChangedEvent = (MTBLambdaDGRingBufferTriggerModeChangedHandler)Delegate.Combine(this.m_MTBRingBufferTriggerModeChangedEvent, value);
                // While advised, the first add attaches the server subscription, and removing the last
                // handler detaches it.
                if (this.m_ServerInstance != null && m_MTBRingBufferTriggerModeChangedEvent == value)
                {
                    this.m_ServerInstance.MTBRingBufferTriggerModeChangedEvent += new MTBLambdaDGRingBufferTriggerModeChangedHandler(this.OnRingBufferTriggerModeChanged);
                }
            }
            remove
            {
                this.m_MTBRingBufferTriggerModeChangedEvent = (MTBLambdaDGRingBufferTriggerModeChangedHandler)Delegate.Remove(this.m_MTBRingBufferTriggerModeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBRingBufferTriggerModeChangedEvent == null)
                {
                    this.m_ServerInstance.MTBRingBufferTriggerModeChangedEvent -= new MTBLambdaDGRingBufferTriggerModeChangedHandler(this.OnRingBufferTriggerModeChanged);
                }
            }
        }

        /// <summary>
        /// The handler list passed to the worker is the one read at this moment; without a worker,
        /// ?. skips an empty list and otherwise the handlers run synchronously.
        /// </summary>
        public void OnRingBufferTriggerModeChanged(MTBLambdaDGRingBufferTriggerMode triggerMode)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBRingBufferTriggerModeChangedEvent, new object[] { triggerMode });
            }
            else
            {
                this.m_MTBRingBufferTriggerModeChangedEvent?.Invoke(triggerMode);
            }

        }

        /// <summary>
        /// A failed null or type check throws before m_ServerInstance is set, so the sink stays
        /// unadvised and Advise can be retried.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (toAdvise == null)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBLambdaDGTrigger)toAdvise;
            }
            catch (InvalidCastException ex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
            }
            // The worker is requested before the relay is attached, so no notification arrives
            // before that call completes.
            this.GetEventQueueWorker(m_ServerInstance);
            if (this.m_MTBRingBufferTriggerModeChangedEvent != null)
            {
                m_ServerInstance.MTBRingBufferTriggerModeChangedEvent += new MTBLambdaDGRingBufferTriggerModeChangedHandler(this.OnRingBufferTriggerModeChanged);
            }
        }

        /// <summary>
        /// Returns quietly when not advised; otherwise it releases the worker before detaching the
        /// relay and clearing the server.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;
            this.ReleaseEventQueueWorker();
            m_ServerInstance.MTBRingBufferTriggerModeChangedEvent -= new MTBLambdaDGRingBufferTriggerModeChangedHandler(this.OnRingBufferTriggerModeChanged);
            m_ServerInstance = null;
        }

        /// <summary>
        /// Null while unadvised; the accessors use it to decide whether to touch the server.
        /// </summary>
        private IMTBLambdaDGTrigger m_ServerInstance;

        private MTBLambdaDGRingBufferTriggerModeChangedHandler m_MTBRingBufferTriggerModeChangedEvent;
    }
}
