using System;
using System.Collections;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// ProgId for this class as a server is ZENLELIO.MTB2011.Api.MTBContinualEventSink
    /// </summary>
    /// <remarks>
    /// Sink containing all the ZENLELIO defined functions for serving Continual related events of the PIK object to all connected clients
    /// </remarks>
    [Guid("E5202723-98DD-45AE-ADE4-28826E877274"), ComSourceInterfaces(typeof(IMTBContinualEvents)), ProgId("ZENLELIO.MTB2011.Api.MTBContinualEventSink"), ClassInterface(ClassInterfaceType.None)]
    public class MTBContinualEventSink : MTBEventSink
    {
        /// <summary>
        /// The continual object attached by Advise. It is null before Advise, after Unadvise, and
        /// when Advise rejected its argument.
        /// </summary>
        IMTBContinual m_ServerInstance;
        #region Prism delegates
        /// <summary>
        /// Client subscriptions are held here so clients can subscribe before Advise. Advise then
        /// attaches forwarders for events that already have subscribers.
        /// </summary>
        private MTBContinualPositionChangedHandler m_MTBPositionChangedEvent;
        private MTBContinualTargetPositionChangedHandler m_MTBTargetPositionChangedEvent;
        private MTBContinualPositionSettledHandler m_MTBPositionSettledEvent;
        private MTBContinualHWLimitReachedHandler m_MTBHWLimitReachedEvent;
        private MTBContinualPositionRangeChangedHandler m_MTBPositionRangeChangedEvent;
        #endregion

        /// <summary>
        /// Event is triggered for registered parties of MTBContinual if an Pik has changed it's position.
        /// </summary>
        public event MTBContinualPositionChangedHandler MTBPositionChangedEvent
        {
            // While advised, the first add attaches the OnPositionChanged forwarder to the server,
            // and removing the last handler detaches it. Delegate equality on target and method lets
            // a fresh delegate find the attached one.
            add
            {
                this.m_MTBPositionChangedEvent = (MTBContinualPositionChangedHandler) Delegate.Combine(this.m_MTBPositionChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBPositionChangedEvent == value)
                {
                    this.m_ServerInstance.MTBPositionChangedEvent += new MTBContinualPositionChangedHandler(this.OnPositionChanged);
                }
            }
            remove
            {
                this.m_MTBPositionChangedEvent = (MTBContinualPositionChangedHandler) Delegate.Remove(this.m_MTBPositionChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBPositionChangedEvent == null)
                {
                    this.m_ServerInstance.MTBPositionChangedEvent -= new MTBContinualPositionChangedHandler(this.OnPositionChanged);
                }
            }
        }
        
        /// <summary>
        /// Event is triggered for registered parties of MTBContinual if a Pik about to change it's position.
        /// </summary>
        public event MTBContinualTargetPositionChangedHandler MTBTargetPositionChangedEvent
        {
            // Same local-delegate and forwarder pattern as MTBPositionChangedEvent.
            add
            {
                this.m_MTBTargetPositionChangedEvent = (MTBContinualTargetPositionChangedHandler) Delegate.Combine(this.m_MTBTargetPositionChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBTargetPositionChangedEvent == value)
                {
                    this.m_ServerInstance.MTBTargetPositionChangedEvent += new MTBContinualTargetPositionChangedHandler(this.OnTargetPositionChanged);
                }
            }
            remove
            {
                this.m_MTBTargetPositionChangedEvent = (MTBContinualTargetPositionChangedHandler) Delegate.Remove(this.m_MTBTargetPositionChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBTargetPositionChangedEvent == null)
                {
                    this.m_ServerInstance.MTBTargetPositionChangedEvent -= new MTBContinualTargetPositionChangedHandler(this.OnTargetPositionChanged);
                }
            }
        }
        
        /// <summary>
        /// Event is triggered ONLY for registered parties of MTBContinual if a Pik has achieved the target position.
        /// </summary>
        public event MTBContinualPositionSettledHandler MTBPositionSettledEvent
        {
            // Same local-delegate and forwarder pattern as MTBPositionChangedEvent.
            add
            {
                this.m_MTBPositionSettledEvent = (MTBContinualPositionSettledHandler) Delegate.Combine(this.m_MTBPositionSettledEvent, value);
                if (this.m_ServerInstance != null && m_MTBPositionSettledEvent == value)
                {
                    this.m_ServerInstance.MTBPositionSettledEvent += new MTBContinualPositionSettledHandler(this.OnPositionSettled);
                }
            }
            remove
            {
                this.m_MTBPositionSettledEvent = (MTBContinualPositionSettledHandler) Delegate.Remove(this.m_MTBPositionSettledEvent, value);
                if (this.m_ServerInstance != null && m_MTBPositionSettledEvent == null)
                {
                    this.m_ServerInstance.MTBPositionSettledEvent -= new MTBContinualPositionSettledHandler(this.OnPositionSettled);
                }
            }
        }
        
        /// <summary>
        /// Event is triggered ONLY for registered parties of MTBContinual if a Pik has reached a hardware limit.
        /// </summary>
        public event MTBContinualHWLimitReachedHandler MTBHWLimitReachedEvent
        {
            // Same local-delegate and forwarder pattern as MTBPositionChangedEvent.
            add
            {
                this.m_MTBHWLimitReachedEvent = (MTBContinualHWLimitReachedHandler) Delegate.Combine(this.m_MTBHWLimitReachedEvent, value);
                if (this.m_ServerInstance != null && m_MTBHWLimitReachedEvent == value)
                {
                    this.m_ServerInstance.MTBHWLimitReachedEvent += new MTBContinualHWLimitReachedHandler(this.OnHWLimitReached);
                }
            }
            remove
            {
                this.m_MTBHWLimitReachedEvent = (MTBContinualHWLimitReachedHandler) Delegate.Remove(this.m_MTBHWLimitReachedEvent, value);
                if (this.m_ServerInstance != null && m_MTBHWLimitReachedEvent == null)
                {
                    this.m_ServerInstance.MTBHWLimitReachedEvent -= new MTBContinualHWLimitReachedHandler(this.OnHWLimitReached);
                }
            }
        }
        
        /// <summary>
        /// Event is triggered ONLY for registered parties of MTBContinual if the range of a Pik changed.        
        /// </summary>
        public event MTBContinualPositionRangeChangedHandler MTBPositionRangeChangedEvent
        {
            // Same local-delegate and forwarder pattern as MTBPositionChangedEvent.
            add
            {
                this.m_MTBPositionRangeChangedEvent = (MTBContinualPositionRangeChangedHandler) Delegate.Combine(this.m_MTBPositionRangeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBPositionRangeChangedEvent == value)
                {
                    this.m_ServerInstance.MTBPositionRangeChangedEvent += new MTBContinualPositionRangeChangedHandler(this.OnPositionRangeChanged);
                }
            }
            remove
            {
                this.m_MTBPositionRangeChangedEvent = (MTBContinualPositionRangeChangedHandler) Delegate.Remove(this.m_MTBPositionRangeChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBPositionRangeChangedEvent == null)
                {
                    this.m_ServerInstance.MTBPositionRangeChangedEvent -= new MTBContinualPositionRangeChangedHandler(this.OnPositionRangeChanged);
                }
            }
        }

        #region Calls from the event thread wrapper: Wrapper does not await results and will automatically cancel handled events if an error occurs in this handler to ensure event cleanup

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        /// <remarks>
        /// Event is triggered for registered parties of MTBContinual if an Pik has changed it's position.
        /// </remarks>
        public void OnPositionChanged(Hashtable positions)
        {
            // With a queue worker, the current delegate and the Hashtable reference are queued.
            // The table itself is passed as a reference, not copied here. Without a worker, the
            // client handlers run on the calling thread, and nothing happens while there is no
            // subscriber.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MTBPositionChangedEvent, positions);
            else if (m_MTBPositionChangedEvent != null)
                m_MTBPositionChangedEvent(positions);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnTargetPositionChanged(Hashtable targetPositions)
        {
            // Same queue-or-direct dispatch as OnPositionChanged.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MTBTargetPositionChangedEvent, targetPositions);
            else if (m_MTBTargetPositionChangedEvent != null)
                m_MTBTargetPositionChangedEvent(targetPositions);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnPositionSettled(Hashtable positions)
        {
            // Same queue-or-direct dispatch as OnPositionChanged.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MTBPositionSettledEvent, positions);
            else if (m_MTBPositionSettledEvent != null)
                m_MTBPositionSettledEvent(positions);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnHWLimitReached(bool state, MTBLimits limit)
        {
            // Same queue-or-direct dispatch as OnPositionChanged. The arguments are queued in the
            // order state, then limit.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MTBHWLimitReachedEvent, state, limit);
            else if (m_MTBHWLimitReachedEvent != null)
                m_MTBHWLimitReachedEvent(state, limit);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnPositionRangeChanged(string unit, double minPosition, double maxPosition)
        {
            // The range values are passed on as received. This code does not check that
            // minPosition is no larger than maxPosition.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MTBPositionRangeChangedEvent, unit, minPosition, maxPosition);
            else if (m_MTBPositionRangeChangedEvent != null)
                m_MTBPositionRangeChangedEvent(unit, minPosition, maxPosition);
        }

        #endregion


        /// <summary>
        /// Called by the clients to relieve them from the necessity of knowing and using the proper Connectionpoint
        /// </summary>
        /// <param name="toAdvise">the interface to connect to -> an IMTBContinual of this MTB object</param>
        public override void Advise(object toAdvise)
        {
            // Only one server can be attached at a time. Call Unadvise before advising again.
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new ArgumentNullException("toAdvise");

            // If the cast fails, the field is never assigned and stays null, so a later Advise is
            // still possible.
            try
            {
                m_ServerInstance = (IMTBContinual)toAdvise;
            }
            catch (InvalidCastException icex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type",  icex);
            }
            // The worker is set up before the forwarders below are attached, so the first events
            // already go through the queue.
            GetEventQueueWorker(m_ServerInstance, null);
            // Forwarders are attached only for events with subscribers. Later subscriptions are
            // attached by the add accessors.
            if (m_MTBPositionChangedEvent != null)
                m_ServerInstance.MTBPositionChangedEvent += new MTBContinualPositionChangedHandler(OnPositionChanged);
            if (m_MTBTargetPositionChangedEvent != null)
                m_ServerInstance.MTBTargetPositionChangedEvent += new MTBContinualTargetPositionChangedHandler(OnTargetPositionChanged);
            if (m_MTBPositionSettledEvent != null)
                m_ServerInstance.MTBPositionSettledEvent += new MTBContinualPositionSettledHandler(OnPositionSettled);
            if (m_MTBHWLimitReachedEvent != null)
                m_ServerInstance.MTBHWLimitReachedEvent += new MTBContinualHWLimitReachedHandler(OnHWLimitReached);
            if (m_MTBPositionRangeChangedEvent != null)
                m_ServerInstance.MTBPositionRangeChangedEvent += new MTBContinualPositionRangeChangedHandler(OnPositionRangeChanged);
        }

        /// <summary>
        /// Called by the clients to relieve them from the necessity of knowing and using the proper Connectionpoint
        /// </summary>
        /// <param name="toUnadvise">the interface to disconnect from -> an IMTBContinual of this MTB object</param>
        public override void Unadvise(object toUnadvise)
        {
            // Unadvise on a sink that is not advised does nothing. The argument is never used.
            if (m_ServerInstance == null)
                return;

            // The worker is released before the server handlers are detached.
            ReleaseEventQueueWorker();
            m_ServerInstance.MTBPositionChangedEvent -= new MTBContinualPositionChangedHandler(OnPositionChanged);
            m_ServerInstance.MTBTargetPositionChangedEvent -= new MTBContinualTargetPositionChangedHandler(OnTargetPositionChanged);
            m_ServerInstance.MTBPositionSettledEvent -= new MTBContinualPositionSettledHandler(OnPositionSettled);
            m_ServerInstance.MTBHWLimitReachedEvent -= new MTBContinualHWLimitReachedHandler(OnHWLimitReached);
            m_ServerInstance.MTBPositionRangeChangedEvent -= new MTBContinualPositionRangeChangedHandler(OnPositionRangeChanged);
            // Clearing the instance allows a later Advise. Client subscriptions stay in the local
            // delegates, so a new Advise reconnects them.
            m_ServerInstance = null;
        }
    }
}
