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
    /// <!-- SpecialCaseGuid=E52027AF-98DD-45AE-ADE4-28826E877274, FriendlyName=MTBFluorescenceLEDEventSink -->
    /// <!-- FriendlyNameObj=MTBFluorescenceLEDEventSink, FriendlyNameClass=MTBFluorescenceLEDEventSinkClass -->
    /// <!-- FriendlyName=MTBFluorescenceLEDEventSinkInterface, ExcludeInterface=true -->
    /// <!-- ProgId=ZENLELIO.MTB2011.Api.MTBFluorescenceLEDEventSink  -->
    
    [GuidAttribute("E52027AF-98DD-45AE-ADE4-28826E877274")]
    [ComSourceInterfaces(typeof(IMTBFluorescenceLEDEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBFluorescenceLEDEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MTBFluorescenceLEDEventSink : MTBEventSink
    {
        #region Event declarations

        /// <summary>
        /// Holds the client handlers for pulse duration changes; the device only sees the
        /// OnPulseDurationChanged relay.
        /// </summary>
        private MTBFluorescenceLEDPulseDurationChangedHandler m_MTBPulseDurationChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFluorescenceLEDPulseDurationChangedHandler
        /// </summary>
        public event MTBFluorescenceLEDPulseDurationChangedHandler MTBPulseDurationChangedEvent
        {
            // While advised, the first add also attaches the relay on the device. The local list
            // is updated first so Advise finds it.
            add
            {
                m_MTBPulseDurationChangedEvent += value;
                if (m_ServerInstance != null && m_MTBPulseDurationChangedEvent == value)
                {
                    m_ServerInstance.MTBPulseDurationChangedEvent += new MTBFluorescenceLEDPulseDurationChangedHandler(OnPulseDurationChanged);
                }
            }
            // While advised, removing the last handler detaches the relay from the device.
            remove
            {
                m_MTBPulseDurationChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBPulseDurationChangedEvent == null)
                {
                    m_ServerInstance.MTBPulseDurationChangedEvent -= new MTBFluorescenceLEDPulseDurationChangedHandler(OnPulseDurationChanged);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for trigger channel changes; OnTriggerChannelChanged is the
        /// device-facing relay.
        /// </summary>
        private MTBFluorescenceLEDTriggerChannelChangedHandler m_MTBTriggerChannelChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFluorescenceLEDTriggerChannelChangedHandler
        /// </summary>
        public event MTBFluorescenceLEDTriggerChannelChangedHandler MTBTriggerChannelChangedEvent
        {
            add
            {
                m_MTBTriggerChannelChangedEvent += value;
                if (m_ServerInstance != null && m_MTBTriggerChannelChangedEvent == value)
                {
                    m_ServerInstance.MTBTriggerChannelChangedEvent += new MTBFluorescenceLEDTriggerChannelChangedHandler(OnTriggerChannelChanged);
                }
            }
            remove
            {
                m_MTBTriggerChannelChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBTriggerChannelChangedEvent == null)
                {
                    m_ServerInstance.MTBTriggerChannelChangedEvent -= new MTBFluorescenceLEDTriggerChannelChangedHandler(OnTriggerChannelChanged);
                }
            }

        }

        #endregion

        #region Private event relay methods

        /// <summary>
        /// With a queue worker, the handler list and the duration are queued for later delivery;
        /// otherwise the handlers run on the caller's thread.
        /// </summary>
        public void OnPulseDurationChanged(uint duration)
        {
            if (m_EventQueueWorker != null)
            {
                // The duration is boxed into the argument array, and the delegate is taken as it
                // stands when queued.
                m_EventQueueWorker.Add(m_MTBPulseDurationChangedEvent, new object[] { duration });
                return;
            }

            // The change is dropped when no client handler is attached.
            m_MTBPulseDurationChangedEvent?.Invoke(duration);
        }

        /// <summary>
        /// Same routing as the pulse relay: queue when a worker exists, otherwise invoke directly.
        /// </summary>
        public void OnTriggerChannelChanged(byte triggerChannelNumber)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBTriggerChannelChangedEvent, new object[] { triggerChannelNumber });
                return;
            }

            m_MTBTriggerChannelChangedEvent?.Invoke(triggerChannelNumber);
        }

        #endregion

        /// <summary>
        /// A sink binds to one channel at a time. Double Advise and a null channel both throw
        /// before any state changes.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");

            try
            {
                // If this cast fails the field stays null, so the sink remains unadvised.
                m_ServerInstance = (IMTBFluorescenceLED)toAdvise;
            }
            catch (System.InvalidCastException e)
            {
                // A channel of the wrong type is reported as ArgumentOutOfRangeException, with the
                // cast error as the inner exception.
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
            }

            // Needs the channel field set first; the worker is obtained for this channel.
            GetEventQueueWorker(m_ServerInstance);

            // Register the attached events
            if (null != m_MTBPulseDurationChangedEvent)
            {
                // A relay is attached only for events that already have handlers; handlers added
                // later attach their own through the accessors.
                m_ServerInstance.MTBPulseDurationChangedEvent += new MTBFluorescenceLEDPulseDurationChangedHandler(OnPulseDurationChanged);
            }
            if (null != m_MTBTriggerChannelChangedEvent)
            {
                m_ServerInstance.MTBTriggerChannelChangedEvent += new MTBFluorescenceLEDTriggerChannelChangedHandler(OnTriggerChannelChanged);
            }

        }

        /// <summary>
        /// The argument is ignored and the stored channel is used. This is a no-op when not
        /// advised.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (null == m_ServerInstance)
                return;

            // The worker is released first, then the device relays are removed.
            ReleaseEventQueueWorker();

            // UnRegister the attached events
            m_ServerInstance.MTBPulseDurationChangedEvent -= new MTBFluorescenceLEDPulseDurationChangedHandler(OnPulseDurationChanged);
            m_ServerInstance.MTBTriggerChannelChangedEvent -= new MTBFluorescenceLEDTriggerChannelChangedHandler(OnTriggerChannelChanged);

            // Resetting the field allows a fresh Advise and makes the accessors stop touching the
            // device.
            m_ServerInstance = null;

        }

        IMTBFluorescenceLED m_ServerInstance;

    }
}
