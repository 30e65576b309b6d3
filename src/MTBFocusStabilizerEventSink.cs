using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    //
    // This event sink class will handle specific event from a event source in MTB.
    //
    // Make sure that the event sink and the event source are placed in the same thread and/or 
    // apartment. If not a COM marshaling will take place and the performance will drop dramatically. (Look up STA and MTA apartment.)
    // 
    // Make sure your main thread runs a message pump. 
    // Elsewise the events will not be delivered properly
    // 
    // Usage:
    //        Instantiate the sink and advice it to the event before the event. 
    //        Call advice directly after creating the sink.
    //        Use the event it self in your application to receive events
    // 
    //        Call Unadvice directly before removing the sink.
    // 
    /// <!-- SpecialCaseGuid=E5202853-98DD-45AE-ADE4-28826E877274, FriendlyName=MTBFocusStabilizerEventSink -->
    /// <!-- FriendlyNameObj=MTBFocusStabilizerEventSink, FriendlyNameClass=MTBFocusStabilizerEventSinkClass -->
    /// <!-- FriendlyName=MTBFocusStabilizerEventSinkInterface, ExcludeInterface=true -->
    /// <!-- ProgId=ZENLELIO.MTB2011.Api.MTBFocusStabilizerEventSink  -->
    
    [GuidAttribute("E5202853-98DD-45AE-ADE4-28826E877274")]
    [ComSourceInterfaces(typeof(IMTBFocusStabilizerEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBFocusStabilizerEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MTBFocusStabilizerEventSink : MTBEventSink
    {
        #region Event declarations

        /// <summary>
        /// Holds the client handlers for periodic on/off changes; the device-facing relay is
        /// OnMTBPeriodicallyOnOffChangedEvent.
        /// </summary>
        private MTBFocusStabilizerPeriodicallyOnOffChangedHandler m_MTBPeriodicallyOnOffChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFocusStabilizerPeriodicallyOnOffChangedHandler
        /// </summary>
        public event MTBFocusStabilizerPeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent
        {
            // While advised, the first add attaches the relay on the device; otherwise only the
            // local list grows until Advise.
            add
            {
                m_MTBPeriodicallyOnOffChangedEvent += value;
                if (m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == value)
                {
                    m_ServerInstance.MTBPeriodicallyOnOffChangedEvent += new MTBFocusStabilizerPeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
                }
            }
            // While advised, removing the last handler detaches the relay from the device.
            remove
            {
                m_MTBPeriodicallyOnOffChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == null)
                {
                    m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= new MTBFocusStabilizerPeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for period changes; the device calls OnMTBPeriodChangedEvent.
        /// </summary>
        private MTBFocusStabilizerPeriodChangedHandler m_MTBPeriodChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFocusStabilizerPeriodChangedHandler
        /// </summary>
        public event MTBFocusStabilizerPeriodChangedHandler MTBPeriodChangedEvent
        {
            add
            {
                m_MTBPeriodChangedEvent += value;
                if (m_ServerInstance != null && m_MTBPeriodChangedEvent == value)
                {
                    m_ServerInstance.MTBPeriodChangedEvent += new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
                }
            }
            remove
            {
                m_MTBPeriodChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBPeriodChangedEvent == null)
                {
                    m_ServerInstance.MTBPeriodChangedEvent -= new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for stabilizer data, which arrives as a byte array together
        /// with its data type.
        /// </summary>
        private MTBFocusStabilizerDataChangedHandler m_MTBDataChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFocusStabilizerDataChangedHandler
        /// </summary>
        public event MTBFocusStabilizerDataChangedHandler MTBDataChangedEvent
        {
            // The local list is updated before the device relay, so Advise sees handlers added
            // earlier.
            add
            {
                m_MTBDataChangedEvent += value;
                if (m_ServerInstance != null && m_MTBDataChangedEvent == value)
                {
                    m_ServerInstance.MTBDataChangedEvent += new MTBFocusStabilizerDataChangedHandler(OnMTBDataChangedEvent);
                }
            }
            remove
            {
                m_MTBDataChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBDataChangedEvent == null)
                {
                    m_ServerInstance.MTBDataChangedEvent -= new MTBFocusStabilizerDataChangedHandler(OnMTBDataChangedEvent);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for exclusive mode changes; OnMTBExclusiveModeChangedEvent is
        /// the relay.
        /// </summary>
        private MTBFocusStabilizerExclusiveModeChangedHandler m_MTBExclusiveModeChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFocusStabilizerExclusiveModeChangedHandler
        /// </summary>
        public event MTBFocusStabilizerExclusiveModeChangedHandler MTBExclusiveModeChangedEvent
        {
            add
            {
                m_MTBExclusiveModeChangedEvent += value;
                if (m_ServerInstance != null && m_MTBExclusiveModeChangedEvent == value)
                {
                    m_ServerInstance.MTBExclusiveModeChangedEvent += new MTBFocusStabilizerExclusiveModeChangedHandler(OnMTBExclusiveModeChangedEvent);
                }
            }
            remove
            {
                m_MTBExclusiveModeChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBExclusiveModeChangedEvent == null)
                {
                    m_ServerInstance.MTBExclusiveModeChangedEvent -= new MTBFocusStabilizerExclusiveModeChangedHandler(OnMTBExclusiveModeChangedEvent);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for deviation changes, which are delivered as a Hashtable.
        /// </summary>
        private MTBFocusStabilizerDeviationChangedHandler m_MTBDeviationChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFocusStabilizerDeviationChangedHandler
        /// </summary>
        public event MTBFocusStabilizerDeviationChangedHandler MTBDeviationChangedEvent
        {
            add
            {
                m_MTBDeviationChangedEvent += value;
                if (m_ServerInstance != null && m_MTBDeviationChangedEvent == value)
                {
                    m_ServerInstance.MTBDeviationChangedEvent += new MTBFocusStabilizerDeviationChangedHandler(OnMTBDeviationChangedEvent);
                }
            }
            remove
            {
                m_MTBDeviationChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBDeviationChangedEvent == null)
                {
                    m_ServerInstance.MTBDeviationChangedEvent -= new MTBFocusStabilizerDeviationChangedHandler(OnMTBDeviationChangedEvent);
                }
            }

        }

        #endregion

        #region Private event relay methods

        /// <summary>
        /// The state and the reason are delivered as one notification. With a worker they are
        /// queued in handler order; otherwise they are invoked at once.
        /// </summary>
        public void OnMTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizerPeriodicallyOnOffChangedReason reason)
        {
            if (m_EventQueueWorker != null)
            {
                // The handler list is captured as it stands when queued, so later subscription
                // changes do not affect this delivery.
                m_EventQueueWorker.Add(m_MTBPeriodicallyOnOffChangedEvent, new object[] { onOff, reason });
                return;
            }

            m_MTBPeriodicallyOnOffChangedEvent?.Invoke(onOff, reason);
        }

        public void OnMTBPeriodChangedEvent(uint period)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBPeriodChangedEvent, new object[] { period });
                return;
            }

            m_MTBPeriodChangedEvent?.Invoke(period);
        }

        /// <summary>
        /// The byte array is forwarded by reference with its type; handlers share the buffer the
        /// device passed in.
        /// </summary>
        public void OnMTBDataChangedEvent(byte[] data, MTBFocusStabilizerDataType type)
        {
            if (m_EventQueueWorker != null)
            {
                // Array order must match the handler signature: data, then type.
                m_EventQueueWorker.Add(m_MTBDataChangedEvent, new object[] { data, type });
                return;
            }

            // Without a worker this runs on the device's calling thread; with no handlers the data
            // is dropped.
            m_MTBDataChangedEvent?.Invoke(data, type);
        }

        public void OnMTBExclusiveModeChangedEvent(MTBOnOff onOff)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBExclusiveModeChangedEvent, new object[] { onOff });
                return;
            }

            m_MTBExclusiveModeChangedEvent?.Invoke(onOff);
        }

        /// <summary>
        /// The Hashtable reference is forwarded as given, whether queued or invoked.
        /// </summary>
        public void OnMTBDeviationChangedEvent(System.Collections.Hashtable deviations)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBDeviationChangedEvent, new object[] { deviations });
                return;
            }

            m_MTBDeviationChangedEvent?.Invoke(deviations);
        }

        #endregion

        /// <summary>
        /// Binds to one stabilizer channel. A second Advise without Unadvise, or a null channel,
        /// throws before any state changes.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");

            try
            {
                // If the cast fails the field stays null and nothing is registered.
                m_ServerInstance = (IMTBFocusStabilizer)toAdvise;
            }
            catch (System.InvalidCastException e)
            {
                // A wrong type is reported as ArgumentOutOfRangeException, with the cast error as
                // the inner exception.
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
            }

            // Depends on the field set above; the queue worker comes from this channel.
            GetEventQueueWorker(m_ServerInstance);

            // Register the attached events
            if (null != m_MTBPeriodicallyOnOffChangedEvent)
            {
                // Each of the five events gets one relay here, and only if it already has client
                // handlers.
                m_ServerInstance.MTBPeriodicallyOnOffChangedEvent += new MTBFocusStabilizerPeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
            }
            if (null != m_MTBPeriodChangedEvent)
            {
                m_ServerInstance.MTBPeriodChangedEvent += new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
            }
            if (null != m_MTBDataChangedEvent)
            {
                m_ServerInstance.MTBDataChangedEvent += new MTBFocusStabilizerDataChangedHandler(OnMTBDataChangedEvent);
            }
            if (null != m_MTBExclusiveModeChangedEvent)
            {
                m_ServerInstance.MTBExclusiveModeChangedEvent += new MTBFocusStabilizerExclusiveModeChangedHandler(OnMTBExclusiveModeChangedEvent);
            }
            if (null != m_MTBDeviationChangedEvent)
            {
                m_ServerInstance.MTBDeviationChangedEvent += new MTBFocusStabilizerDeviationChangedHandler(OnMTBDeviationChangedEvent);
            }

        }

        /// <summary>
        /// The argument is not used. Returns at once when not advised; otherwise detaches from the
        /// stored channel.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (null == m_ServerInstance)
                return;

            // The worker is released before all five relays are removed from the device.
            ReleaseEventQueueWorker();

            // UnRegister the attached events
            m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= new MTBFocusStabilizerPeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
            m_ServerInstance.MTBPeriodChangedEvent -= new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
            m_ServerInstance.MTBDataChangedEvent -= new MTBFocusStabilizerDataChangedHandler(OnMTBDataChangedEvent);
            m_ServerInstance.MTBExclusiveModeChangedEvent -= new MTBFocusStabilizerExclusiveModeChangedHandler(OnMTBExclusiveModeChangedEvent);
            m_ServerInstance.MTBDeviationChangedEvent -= new MTBFocusStabilizerDeviationChangedHandler(OnMTBDeviationChangedEvent);

            // Resetting the field re-enables Advise and stops the accessors from touching the old
            // channel.
            m_ServerInstance = null;

        }

        IMTBFocusStabilizer m_ServerInstance;

    }
}
