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
    /// <!-- SpecialCaseGuid=E52027A7-98DD-45AE-ADE4-28826E877274, FriendlyName=MTBFluorescenceLEDShutterEventSink -->
    /// <!-- FriendlyNameObj=MTBFluorescenceLEDShutterEventSink, FriendlyNameClass=MTBFluorescenceLEDShutterEventSinkClass -->
    /// <!-- FriendlyName=MTBFluorescenceLEDShutterEventSinkInterface, ExcludeInterface=true -->
    /// <!-- ProgId=ZENLELIO.MTB2011.Api.MTBFluorescenceLEDShutterEventSink  -->
    
    [GuidAttribute("E52027A7-98DD-45AE-ADE4-28826E877274")]
    [ComSourceInterfaces(typeof(IMTBFluorescenceLEDShutterEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBFluorescenceLEDShutterEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MTBFluorescenceLEDShutterEventSink : MTBEventSink
    {
        #region Event declarations

        /// <summary>
        /// Holds the client handlers for shutter trigger channel changes; the device calls
        /// OnTriggerChannelChanged.
        /// </summary>
        private MTBFluorescenceLEDShutterTriggerChannelChangedHandler m_MTBTriggerChannelChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFluorescenceLEDShutterTriggerChannelChangedHandler
        /// </summary>
        public event MTBFluorescenceLEDShutterTriggerChannelChangedHandler MTBTriggerChannelChangedEvent
        {
            // While advised, the first add also attaches the relay on the device. The local list goes
            // first so that Advise can see earlier handlers.
            add
            {
                m_MTBTriggerChannelChangedEvent += value;
                if (m_ServerInstance != null && m_MTBTriggerChannelChangedEvent == value)
                {
                    m_ServerInstance.MTBTriggerChannelChangedEvent += new MTBFluorescenceLEDShutterTriggerChannelChangedHandler(OnTriggerChannelChanged);
                }
            }
            // While advised, removing the last handler detaches the device relay.
            remove
            {
                m_MTBTriggerChannelChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBTriggerChannelChangedEvent == null)
                {
                    m_ServerInstance.MTBTriggerChannelChangedEvent -= new MTBFluorescenceLEDShutterTriggerChannelChangedHandler(OnTriggerChannelChanged);
                }
            }

        }

        #endregion

        #region Private event relay methods

        /// <summary>
        /// With a queue worker the handler list and channel number are queued; otherwise they are
        /// delivered immediately on the calling thread. With no handlers this does nothing.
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
        /// Binds to exactly one shutter channel. Repeating Advise or passing null throws.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");

            try
            {
                // The field is set only if the cast succeeds, so a failed Advise leaves the sink
                // unadvised.
                m_ServerInstance = (IMTBFluorescenceLEDShutter)toAdvise;
            }
            catch (System.InvalidCastException e)
            {
                // A wrong type becomes ArgumentOutOfRangeException, with the cast error kept
                // inside it.
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
            }

            // Runs after the channel is stored, since the worker is obtained for that channel.
            GetEventQueueWorker(m_ServerInstance);

            // Register the attached events
            if (null != m_MTBTriggerChannelChangedEvent)
            {
                // The relay is attached only if handlers already exist; later handlers attach it
                // through the accessor.
                m_ServerInstance.MTBTriggerChannelChangedEvent += new MTBFluorescenceLEDShutterTriggerChannelChangedHandler(OnTriggerChannelChanged);
            }

        }

        /// <summary>
        /// The argument is unused; the sink detaches from its stored channel. This is a no-op when
        /// not advised.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (null == m_ServerInstance)
                return;

            // The worker is released before the relay is removed.
            ReleaseEventQueueWorker();

            // UnRegister the attached events
            m_ServerInstance.MTBTriggerChannelChangedEvent -= new MTBFluorescenceLEDShutterTriggerChannelChangedHandler(OnTriggerChannelChanged);

            // Clearing the channel lets Advise run again and stops the accessors from reaching the
            // device.
            m_ServerInstance = null;

        }

        IMTBFluorescenceLEDShutter m_ServerInstance;

    }
}
