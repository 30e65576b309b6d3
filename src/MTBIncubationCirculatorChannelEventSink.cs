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
    /// <!-- SpecialCaseGuid=E52027AD-98DD-45AE-ADE4-28826E877274, FriendlyName=MTBIncubationCirculatorChannelEventSink -->
    /// <!-- FriendlyNameObj=MTBIncubationCirculatorChannelEventSink, FriendlyNameClass=MTBIncubationCirculatorChannelEventSinkClass -->
    /// <!-- FriendlyName=MTBIncubationCirculatorChannelEventSinkInterface, ExcludeInterface=true -->
    /// <!-- ProgId=ZENLELIO.MTB2011.Api.MTBIncubationCirculatorChannelEventSink  -->

    [GuidAttribute("E52027AD-98DD-45AE-ADE4-28826E877274")]
    [ComSourceInterfaces(typeof(IMTBIncubationCirculatorChannelEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBIncubationCirculatorChannelEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MTBIncubationCirculatorChannelEventSink : MTBEventSink
    {
        #region Event declarations

        /// <summary>
        /// Holds the client handlers; the device only ever sees OnStatusChanged, which forwards to
        /// whatever is stored here.
        /// </summary>
        private MTBIncubationCirculatorStatusChangedHandler m_MTBStatusChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBIncubationCirculatorStatusChangedHandler
        /// </summary>
        public event MTBIncubationCirculatorStatusChangedHandler MTBStatusChangedEvent
        {
            // While advised, the first add also attaches the OnStatusChanged relay to the device,
            // so each device event is relayed once.
            add
            {
                m_MTBStatusChangedEvent += value;
                if (m_ServerInstance != null && m_MTBStatusChangedEvent == value)
                {
                    m_ServerInstance.MTBStatusChangedEvent += new MTBIncubationCirculatorStatusChangedHandler(OnStatusChanged);
                }
            }
            // While advised, removing the last handler detaches the OnStatusChanged relay from the
            // device.
            remove
            {
                m_MTBStatusChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBStatusChangedEvent == null)
                {
                    m_ServerInstance.MTBStatusChangedEvent -= new MTBIncubationCirculatorStatusChangedHandler(OnStatusChanged);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for error changes; OnErrorChanged is the relay the device
        /// calls.
        /// </summary>
        private MTBIncubationCirculatorErrorChangedHandler m_MTBErrorChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBIncubationCirculatorErrorChangedHandler
        /// </summary>
        public event MTBIncubationCirculatorErrorChangedHandler MTBErrorChangedEvent
        {
            // The local list is updated first, so a handler added before Advise is still picked up
            // when Advise attaches the relay.
            add
            {
                m_MTBErrorChangedEvent += value;
                if (m_ServerInstance != null && m_MTBErrorChangedEvent == value)
                {
                    m_ServerInstance.MTBErrorChangedEvent += new MTBIncubationCirculatorErrorChangedHandler(OnErrorChanged);
                }
            }
            remove
            {
                m_MTBErrorChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBErrorChangedEvent == null)
                {
                    m_ServerInstance.MTBErrorChangedEvent -= new MTBIncubationCirculatorErrorChangedHandler(OnErrorChanged);
                }
            }

        }

        #endregion

        #region Private event relay methods

        /// <summary>
        /// Relay called by the device. With a queue worker the handler list as it is right now and
        /// the arguments are queued for later delivery; without one the handlers run on the calling
        /// thread.
        /// </summary>
        public void OnStatusChanged(string status)
        {
            if (m_EventQueueWorker != null)
            {
                // The delegate is captured when queued, so handlers added or removed after this
                // point do not change this delivery.
                m_EventQueueWorker.Add(m_MTBStatusChangedEvent, new object[] { status });
                return;
            }

            // The null check makes a change with no subscribers a silent no-op.
            m_MTBStatusChangedEvent?.Invoke(status);
        }

        public void OnErrorChanged(string error)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBErrorChangedEvent, new object[] { error });
                return;
            }

            m_MTBErrorChangedEvent?.Invoke(error);
        }

        #endregion

        /// <summary>
        /// Binds the sink to one device channel. A second Advise without Unadvise throws, and the
        /// channel must be non-null.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");

            try
            {
                // On a failed cast the field stays null, so the sink is still unadvised and Advise
                // can be retried.
                m_ServerInstance = (IMTBIncubationCirculatorChannel)toAdvise;
            }
            catch (System.InvalidCastException e)
            {
                // Surfaces a wrong channel type as ArgumentOutOfRangeException, with the cast
                // failure kept as the inner exception.
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
            }

            // Called after the field is set, so the worker lookup uses the channel just bound.
            GetEventQueueWorker(m_ServerInstance);

            // Register the attached events
            if (null != m_MTBStatusChangedEvent)
            {
                // Only events that already have client handlers get a relay here; later ones are
                // attached by the add accessors.
                m_ServerInstance.MTBStatusChangedEvent += new MTBIncubationCirculatorStatusChangedHandler(OnStatusChanged);
            }
            if (null != m_MTBErrorChangedEvent)
            {
                m_ServerInstance.MTBErrorChangedEvent += new MTBIncubationCirculatorErrorChangedHandler(OnErrorChanged);
            }

        }

        /// <summary>
        /// The argument is not used; the sink detaches from the channel it stored in Advise.
        /// Calling this when not advised does nothing.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (null == m_ServerInstance)
                return;

            // The queue worker is released before the relays are detached.
            ReleaseEventQueueWorker();

            // UnRegister the attached events
            m_ServerInstance.MTBStatusChangedEvent -= new MTBIncubationCirculatorStatusChangedHandler(OnStatusChanged);
            m_ServerInstance.MTBErrorChangedEvent -= new MTBIncubationCirculatorErrorChangedHandler(OnErrorChanged);

            // Clearing the channel re-enables Advise and stops the accessors from touching the old
            // channel.
            m_ServerInstance = null;

        }

        IMTBIncubationCirculatorChannel m_ServerInstance;

    }
}
