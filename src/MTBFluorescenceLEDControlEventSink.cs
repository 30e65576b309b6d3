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
    /// <!-- SpecialCaseGuid=E52027A3-98DD-45AE-ADE4-28826E877274, FriendlyName=MTBFluorescenceLEDControlEventSink -->
    /// <!-- FriendlyNameObj=MTBFluorescenceLEDControlEventSink, FriendlyNameClass=MTBFluorescenceLEDControlEventSinkClass -->
    /// <!-- FriendlyName=MTBFluorescenceLEDControlEventSinkInterface, ExcludeInterface=true -->
    /// <!-- ProgId=ZENLELIO.MTB2011.Api.MTBFluorescenceLEDControlEventSink  -->
    
    [GuidAttribute("E52027A3-98DD-45AE-ADE4-28826E877274")]
    [ComSourceInterfaces(typeof(IMTBFluorescenceLEDControlEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBFluorescenceLEDControlEventSink")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MTBFluorescenceLEDControlEventSink : MTBEventSink
    {
        #region Event declarations

        /// <summary>
        /// Holds the client handlers for operation mode changes; the device calls
        /// OnOperationModeChanged, which forwards here.
        /// </summary>
        private MTBFluorescenceLEDControlOperationModeChangedHandler m_MTBOperationModeChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFluorescenceLEDControlOperationModeChangedHandler
        /// </summary>
        public event MTBFluorescenceLEDControlOperationModeChangedHandler MTBOperationModeChangedEvent
        {
            // While advised, the first add attaches the relay on the device; before Advise only
            // the local list changes.
            add
            {
                m_MTBOperationModeChangedEvent += value;
                if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == value)
                {
                    m_ServerInstance.MTBOperationModeChangedEvent += new MTBFluorescenceLEDControlOperationModeChangedHandler(OnOperationModeChanged);
                }
            }
            remove
            {
                m_MTBOperationModeChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == null)
                {
                    m_ServerInstance.MTBOperationModeChangedEvent -= new MTBFluorescenceLEDControlOperationModeChangedHandler(OnOperationModeChanged);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for trigger buffer entry changes, which carry an entry number,
        /// a brightness table and a duration array.
        /// </summary>
        private MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler m_MTBTriggerBufferEntryChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler
        /// </summary>
        public event MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler MTBTriggerBufferEntryChangedEvent
        {
            // The local list is updated before the device relay, so a handler added before Advise
            // is seen by Advise.
            add
            {
                m_MTBTriggerBufferEntryChangedEvent += value;
                if (m_ServerInstance != null && m_MTBTriggerBufferEntryChangedEvent == value)
                {
                    m_ServerInstance.MTBTriggerBufferEntryChangedEvent += new MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler(OnTriggerBufferEntryChanged);
                }
            }
            // While advised, removing the last handler detaches the relay on the device.
            remove
            {
                m_MTBTriggerBufferEntryChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBTriggerBufferEntryChangedEvent == null)
                {
                    m_ServerInstance.MTBTriggerBufferEntryChangedEvent -= new MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler(OnTriggerBufferEntryChanged);
                }
            }

        }

        /// <summary>
        /// Holds the client handlers for trigger signal inversion; the relay is
        /// OnInvertTriggerSignalChangedEvent.
        /// </summary>
        private MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler m_MTBInvertTriggerSignalChangedEvent;
        /// <summary>
        /// Registration method for events that get fired on the event source. Type: MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler
        /// </summary>
        public event MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler MTBInvertTriggerSignalChangedEvent
        {
            add
            {
                m_MTBInvertTriggerSignalChangedEvent += value;
                if (m_ServerInstance != null && m_MTBInvertTriggerSignalChangedEvent == value)
                {
                    m_ServerInstance.MTBInvertTriggerSignalChangedEvent += new MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler(OnInvertTriggerSignalChangedEvent);
                }
            }
            remove
            {
                m_MTBInvertTriggerSignalChangedEvent -= value;
                if (m_ServerInstance != null && m_MTBInvertTriggerSignalChangedEvent == null)
                {
                    m_ServerInstance.MTBInvertTriggerSignalChangedEvent -= new MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler(OnInvertTriggerSignalChangedEvent);
                }
            }

        }

        #endregion

        #region Private event relay methods

        /// <summary>
        /// Both modes travel together as one change. With a worker they are queued as a two-element
        /// argument array in handler order.
        /// </summary>
        public void OnOperationModeChanged(MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBOperationModeChangedEvent, new object[] { operationMode, triggerMode });
                return;
            }

            m_MTBOperationModeChangedEvent?.Invoke(operationMode, triggerMode);
        }

        /// <summary>
        /// The Hashtable and the uint array are passed by reference, both when queued and when
        /// invoked directly, so handlers receive the same objects the device passed in.
        /// </summary>
        public void OnTriggerBufferEntryChanged(byte entryNumber, System.Collections.Hashtable brightness, uint[] duration)
        {
            if (m_EventQueueWorker != null)
            {
                // Argument order in the array must match the handler signature: entry number,
                // brightness, duration.
                m_EventQueueWorker.Add(m_MTBTriggerBufferEntryChangedEvent, new object[] { entryNumber, brightness, duration });
                return;
            }

            // Runs synchronously on the device's calling thread when no worker exists, and does
            // nothing when there are no handlers.
            m_MTBTriggerBufferEntryChangedEvent?.Invoke(entryNumber, brightness, duration);
        }

        /// <summary>
        /// The input and output arrays are forwarded as given, in that order.
        /// </summary>
        public void OnInvertTriggerSignalChangedEvent(byte[] triggerIn, byte[] triggerOut)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBInvertTriggerSignalChangedEvent, new object[] { triggerIn, triggerOut });
                return;
            }

            m_MTBInvertTriggerSignalChangedEvent?.Invoke(triggerIn, triggerOut);
        }

        #endregion

        /// <summary>
        /// Allows only one bound channel at a time. Throws when already advised or when the channel
        /// is null.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");

            try
            {
                // A failed cast leaves the field null, so nothing is registered and Advise can be
                // called again.
                m_ServerInstance = (IMTBFluorescenceLEDControl)toAdvise;
            }
            catch (System.InvalidCastException e)
            {
                // A wrong channel type is reported as ArgumentOutOfRangeException, keeping the
                // cast error as the inner exception.
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
            }

            // Must follow the assignment above, because the worker is looked up from the bound
            // channel.
            GetEventQueueWorker(m_ServerInstance);

            // Register the attached events
            if (null != m_MTBOperationModeChangedEvent)
            {
                // Each event gets a single relay here, and only if client handlers were added
                // before Advise.
                m_ServerInstance.MTBOperationModeChangedEvent += new MTBFluorescenceLEDControlOperationModeChangedHandler(OnOperationModeChanged);
            }
            if (null != m_MTBTriggerBufferEntryChangedEvent)
            {
                m_ServerInstance.MTBTriggerBufferEntryChangedEvent += new MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler(OnTriggerBufferEntryChanged);
            }
            if (null != m_MTBInvertTriggerSignalChangedEvent)
            {
                m_ServerInstance.MTBInvertTriggerSignalChangedEvent += new MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler(OnInvertTriggerSignalChangedEvent);
            }

        }

        /// <summary>
        /// The argument is ignored; the channel stored by Advise is the one detached. This does
        /// nothing when not advised.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (null == m_ServerInstance)
                return;

            // The queue worker is released before the three relays are removed.
            ReleaseEventQueueWorker();

            // UnRegister the attached events
            m_ServerInstance.MTBOperationModeChangedEvent -= new MTBFluorescenceLEDControlOperationModeChangedHandler(OnOperationModeChanged);
            m_ServerInstance.MTBTriggerBufferEntryChangedEvent -= new MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler(OnTriggerBufferEntryChanged);
            m_ServerInstance.MTBInvertTriggerSignalChangedEvent -= new MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler(OnInvertTriggerSignalChangedEvent);

            // After this the accessors only touch the local lists, and Advise may be called again.
            m_ServerInstance = null;

        }

        IMTBFluorescenceLEDControl m_ServerInstance;

    }
}
