/*
 * Relays configuration, monitor and CAN-server events from an IMTBConfiguration server object to
 * the clients of this COM event source. Clients subscribe to the thirteen public events, and each
 * event keeps its own local multicast delegate. While the sink is advised, one forwarder On…
 * method per event is attached to the matching server event whenever at least one local subscriber
 * exists. When the server raises an event, the forwarder either passes the local delegate and
 * arguments to the inherited event queue worker or calls the delegate directly. Advise must run
 * before anything is forwarded, and a second Advise is rejected until Unadvise detaches everything
 * and clears the server reference.
 */
using System;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// ProgId for this class as a server is ZENLELIO.MTB2011.Api.MTBConfigurationEventSink
    /// </summary>
    /// <remarks>
    /// Device containing all the ZENLELIO defined functions for serving configuration related events of the MTB object to all connected clients
    /// </remarks>
    [Guid("E52027AA-98DD-45AE-ADE4-28826E877274"), ComSourceInterfaces(typeof(IMTBConfigurationEvents)), ProgId("ZENLELIO.MTB2011.Api.MTBConfigurationEventSink"), ClassInterface(ClassInterfaceType.None)]
    public class MTBConfigurationEventSink : MTBEventSink
    {
        /// <summary>
        /// A null value means the sink is not advised. Only Advise sets this field and only
        /// Unadvise clears it. Every add and remove accessor tests it, so a subscription made while
        /// not advised only updates the local delegate field.
        /// </summary>
        private IMTBConfiguration m_ServerInstance;
        #region Prism delegates
        /// <summary>
        /// Each of these thirteen fields holds the combined client handlers for one event and is
        /// null when no client is subscribed. That null test decides whether the matching forwarder
        /// gets attached to the server, both in Advise and in the accessors.
        /// </summary>
        private MTBConfigChangedEventHandler m_ConfigChangedEvent;
        private MTBMonitorASCIIEventHandler m_MonitorASCIIEvent;
        private MTBMonitorMessageEventHandler m_MonitorMessageEvent;
        private MTBMonitorPIDEventHandler m_MonitorPIDEvent;
        private MTBMonitorRawDataEventHandler m_MonitorRawDataEvent;
        private MTBCanSrvReceivedCharEventHandler m_CanSrvReceivedCharEvent;
        private MTBCanSrvReceivedEventHandler m_CanSrvReceivedEvent;
        private MTBCanSrvReceivedSyncEventHandler m_CanSrvReceivedSyncEvent;
        /// <summary>
        /// This field and the next one share the same delegate type, so the compiler will not catch
        /// a swap. Keep each field paired with its own forwarder, OnCanSrvReceivedCANMessageEvent
        /// or OnCanSrvReceivedCANMessageSyncEvent, in the accessors, Advise and Unadvise.
        /// </summary>
        private MTBCanSrvReceivedCANMessageEventHandler m_CanSrvReceivedCANMessageEvent;
        private MTBCanSrvReceivedCANMessageEventHandler m_CanSrvReceivedCANMessageSyncEvent;
        private MTBCanSrvErrorNumberEventHandler m_CanSrvErrorNumberEvent;
        private MTBCanSrvErrorDescriptionEventHandler m_CanSrvErrorDescriptionEvent;
        private MTBCanSrvErrorEventHandler m_CanSrvErrorEvent;
        #endregion
        /// <remarks>
        /// Event is triggered for registered parties to the MTB Configuration that some configuration detail has changed 
        /// </remarks>
        public event MTBConfigChangedEventHandler ConfigChangedEvent
        {
            // While advised, the first add attaches the OnConfigChangedEvent handler to the server,
            // so each server event is forwarded once. Combining into the local delegate comes first,
            // so the forwarder never finds the new subscriber missing.
            add
            {
                // Example while advised: client A subscribes, then B. Combine(null, A) returns A,
                // so the field equals value and the forwarder is attached. Combine(A, B) builds a
                // two-entry list that does not equal B, so the forwarder is not attached a second
                // time.
                this.m_ConfigChangedEvent = (MTBConfigChangedEventHandler) Delegate.Combine(this.m_ConfigChangedEvent, value);
                if (this.m_ServerInstance != null && m_ConfigChangedEvent == value)
                {
                    this.m_ServerInstance.ConfigChangedEvent += new MTBConfigChangedEventHandler(this.OnConfigChangedEvent);
                }
            }
            // Delegate.Remove finds the forwarder even though a new delegate is built here,
            // because delegates compare equal on target and method. Removing a client that was
            // never added leaves the local delegate unchanged, and the forwarder is detached from
            // the server only when no client is left.
            remove
            {
                // Delegate.Remove drops only the last occurrence of value. If A was added twice,
                // one remove leaves A in place, the field stays non-null, and the forwarder stays
                // attached.
                this.m_ConfigChangedEvent = (MTBConfigChangedEventHandler) Delegate.Remove(this.m_ConfigChangedEvent, value);
                if (this.m_ServerInstance != null && m_ConfigChangedEvent == null)
                {
                    this.m_ServerInstance.ConfigChangedEvent -= new MTBConfigChangedEventHandler(this.OnConfigChangedEvent);
                }
            }
        }
        
        /// <summary>
        /// Same subscription pattern as ConfigChangedEvent. A subscription made before Advise only
        /// fills the field, and Advise later attaches OnMonitorASCIIEvent because the field is then
        /// non-null.
        /// </summary>
        public event MTBMonitorASCIIEventHandler MonitorASCIIEvent
        {
            add
            {
                this.m_MonitorASCIIEvent = (MTBMonitorASCIIEventHandler) Delegate.Combine(this.m_MonitorASCIIEvent, value);
                if (this.m_ServerInstance != null && m_MonitorASCIIEvent == value)
                {
                    // The forwarder is attached only on the change from no subscribers to one.
                    // This keeps the server holding a single OnMonitorASCIIEvent, so each server
                    // event is relayed once.
                    this.m_ServerInstance.MonitorASCIIEvent += new MTBMonitorASCIIEventHandler(this.OnMonitorASCIIEvent);
                }
            }
            remove
            {
                this.m_MonitorASCIIEvent = (MTBMonitorASCIIEventHandler) Delegate.Remove(this.m_MonitorASCIIEvent, value);
                if (this.m_ServerInstance != null && m_MonitorASCIIEvent == null)
                {
                    // The forwarder is detached only once the last client has left, so the server
                    // stops calling into this sink for this event.
                    this.m_ServerInstance.MonitorASCIIEvent -= new MTBMonitorASCIIEventHandler(this.OnMonitorASCIIEvent);
                }
            }
        }
        
        public event MTBMonitorMessageEventHandler MonitorMessageEvent
        {
            add
            {
                this.m_MonitorMessageEvent = (MTBMonitorMessageEventHandler) Delegate.Combine(this.m_MonitorMessageEvent, value);
                // The equality test is true only when the field was null before the Combine. Later
                // subscribers join the local list without touching the server.
                if (this.m_ServerInstance != null && m_MonitorMessageEvent == value)
                {
                    this.m_ServerInstance.MonitorMessageEvent += new MTBMonitorMessageEventHandler(this.OnMonitorMessageEvent);
                }
            }
            remove
            {
                this.m_MonitorMessageEvent = (MTBMonitorMessageEventHandler)Delegate.Remove(this.m_MonitorMessageEvent, value);
                if (this.m_ServerInstance != null && m_MonitorMessageEvent == null)
                {
                    // Unsubscribing while not advised skips this branch. No forwarder exists then,
                    // and Unadvise has already detached it.
                    this.m_ServerInstance.MonitorMessageEvent -= new MTBMonitorMessageEventHandler(this.OnMonitorMessageEvent);
                }
            }
        }

        public event MTBMonitorPIDEventHandler MonitorPIDEvent
        {
            add
            {
                this.m_MonitorPIDEvent = (MTBMonitorPIDEventHandler) Delegate.Combine(this.m_MonitorPIDEvent, value);
                // The PID event follows the same rule: one server-side forwarder for any number of
                // local subscribers.
                if (this.m_ServerInstance != null && m_MonitorPIDEvent == value)
                {
                    this.m_ServerInstance.MonitorPIDEvent += new MTBMonitorPIDEventHandler(this.OnMonitorPIDEvent);
                }
            }
            remove
            {
                this.m_MonitorPIDEvent = (MTBMonitorPIDEventHandler)Delegate.Remove(this.m_MonitorPIDEvent, value);
                if (this.m_ServerInstance != null && m_MonitorPIDEvent == null)
                {
                    this.m_ServerInstance.MonitorPIDEvent -= new MTBMonitorPIDEventHandler(this.OnMonitorPIDEvent);
                }
            }
        }
        
        /// <summary>
        /// The raw-data event keeps the same rules: combine locally first, then attach on the first
        /// subscriber while advised.
        /// </summary>
        public event MTBMonitorRawDataEventHandler MonitorRawDataEvent
        {
            add
            {
                this.m_MonitorRawDataEvent = (MTBMonitorRawDataEventHandler) Delegate.Combine(this.m_MonitorRawDataEvent, value);
                if (this.m_ServerInstance != null && m_MonitorRawDataEvent == value)
                {
                    this.m_ServerInstance.MonitorRawDataEvent += new MTBMonitorRawDataEventHandler(this.OnMonitorRawDataEvent);
                }
            }
            remove
            {
                // The local delegate is replaced before the null test, so the test sees the
                // subscriber set after this removal.
                this.m_MonitorRawDataEvent = (MTBMonitorRawDataEventHandler)Delegate.Remove(this.m_MonitorRawDataEvent, value);
                if (this.m_ServerInstance != null && m_MonitorRawDataEvent == null)
                {
                    this.m_ServerInstance.MonitorRawDataEvent -= new MTBMonitorRawDataEventHandler(this.OnMonitorRawDataEvent);
                }
            }
        }

        public event MTBCanSrvReceivedCharEventHandler CanSrvReceivedCharEvent
        {
            add
            {
                // Subscribers to the received-char event are attached through
                // OnCanSrvReceivedCharEvent on the first add while advised.
                this.m_CanSrvReceivedCharEvent = (MTBCanSrvReceivedCharEventHandler) Delegate.Combine(this.m_CanSrvReceivedCharEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedCharEvent == value)
                {
                    this.m_ServerInstance.CanSrvReceivedCharEvent += new MTBCanSrvReceivedCharEventHandler(this.OnCanSrvReceivedCharEvent);
                }
            }
            remove
            {
                this.m_CanSrvReceivedCharEvent = (MTBCanSrvReceivedCharEventHandler)Delegate.Remove(this.m_CanSrvReceivedCharEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedCharEvent == null)
                {
                    this.m_ServerInstance.CanSrvReceivedCharEvent -= new MTBCanSrvReceivedCharEventHandler(this.OnCanSrvReceivedCharEvent);
                }
            }
        }
        
        /// <summary>
        /// This event and CanSrvReceivedSyncEvent below use different delegate types and different
        /// forwarders, so each has its own subscription count on the server.
        /// </summary>
        public event MTBCanSrvReceivedEventHandler CanSrvReceivedEvent
        {
            add
            {
                this.m_CanSrvReceivedEvent = (MTBCanSrvReceivedEventHandler) Delegate.Combine(this.m_CanSrvReceivedEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedEvent == value)
                {
                    this.m_ServerInstance.CanSrvReceivedEvent += new MTBCanSrvReceivedEventHandler(this.OnCanSrvReceivedEvent);
                }
            }
            remove
            {
                this.m_CanSrvReceivedEvent = (MTBCanSrvReceivedEventHandler)Delegate.Remove(this.m_CanSrvReceivedEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedEvent == null)
                {
                    this.m_ServerInstance.CanSrvReceivedEvent -= new MTBCanSrvReceivedEventHandler(this.OnCanSrvReceivedEvent);
                }
            }
        }

        public event MTBCanSrvReceivedSyncEventHandler CanSrvReceivedSyncEvent
        {
            add
            {
                // The first subscriber while advised attaches OnCanSrvReceivedSyncEvent, which
                // relays vData and PID.
                this.m_CanSrvReceivedSyncEvent = (MTBCanSrvReceivedSyncEventHandler) Delegate.Combine(this.m_CanSrvReceivedSyncEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedSyncEvent == value)
                {
                    this.m_ServerInstance.CanSrvReceivedSyncEvent += new MTBCanSrvReceivedSyncEventHandler(this.OnCanSrvReceivedSyncEvent);
                }
            }
            remove
            {
                this.m_CanSrvReceivedSyncEvent = (MTBCanSrvReceivedSyncEventHandler)Delegate.Remove(this.m_CanSrvReceivedSyncEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedSyncEvent == null)
                {
                    this.m_ServerInstance.CanSrvReceivedSyncEvent -= new MTBCanSrvReceivedSyncEventHandler(this.OnCanSrvReceivedSyncEvent);
                }
            }
        }

        public event MTBCanSrvReceivedCANMessageEventHandler CanSrvReceivedCANMessageEvent
        {
            add
            {
                this.m_CanSrvReceivedCANMessageEvent = (MTBCanSrvReceivedCANMessageEventHandler) Delegate.Combine(this.m_CanSrvReceivedCANMessageEvent, value);
                // The first subscriber while advised attaches the non-Sync forwarder. Its twin
                // below must reference the Sync forwarder and field, since the types alone would
                // allow either.
                if (this.m_ServerInstance != null && m_CanSrvReceivedCANMessageEvent == value)
                {
                    this.m_ServerInstance.CanSrvReceivedCANMessageEvent += new MTBCanSrvReceivedCANMessageEventHandler(this.OnCanSrvReceivedCANMessageEvent);
                }
            }
            remove
            {
                this.m_CanSrvReceivedCANMessageEvent = (MTBCanSrvReceivedCANMessageEventHandler)Delegate.Remove(this.m_CanSrvReceivedCANMessageEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedCANMessageEvent == null)
                {
                    this.m_ServerInstance.CanSrvReceivedCANMessageEvent -= new MTBCanSrvReceivedCANMessageEventHandler(this.OnCanSrvReceivedCANMessageEvent);
                }
            }
        }

        public event MTBCanSrvReceivedCANMessageEventHandler CanSrvReceivedCANMessageSyncEvent
        {
            add
            {
                this.m_CanSrvReceivedCANMessageSyncEvent = (MTBCanSrvReceivedCANMessageEventHandler) Delegate.Combine(this.m_CanSrvReceivedCANMessageSyncEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedCANMessageSyncEvent == value)
                {
                    // This pairs the Sync server event with OnCanSrvReceivedCANMessageSyncEvent.
                    // Attaching the other forwarder here would compile but would deliver Sync
                    // messages to the wrong subscribers.
                    this.m_ServerInstance.CanSrvReceivedCANMessageSyncEvent += new MTBCanSrvReceivedCANMessageEventHandler(this.OnCanSrvReceivedCANMessageSyncEvent);
                }
            }
            remove
            {
                this.m_CanSrvReceivedCANMessageSyncEvent = (MTBCanSrvReceivedCANMessageEventHandler)Delegate.Remove(this.m_CanSrvReceivedCANMessageSyncEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvReceivedCANMessageSyncEvent == null)
                {
                    this.m_ServerInstance.CanSrvReceivedCANMessageSyncEvent -= new MTBCanSrvReceivedCANMessageEventHandler(this.OnCanSrvReceivedCANMessageSyncEvent);
                }
            }
        }

        public event MTBCanSrvErrorNumberEventHandler CanSrvErrorNumberEvent
        {
            add
            {
                this.m_CanSrvErrorNumberEvent = (MTBCanSrvErrorNumberEventHandler) Delegate.Combine(this.m_CanSrvErrorNumberEvent, value);
                // The error-number event keeps the same attach-on-first rule.
                if (this.m_ServerInstance != null && m_CanSrvErrorNumberEvent == value)
                {
                    this.m_ServerInstance.CanSrvErrorNumberEvent += new MTBCanSrvErrorNumberEventHandler(this.OnCanSrvErrorNumberEvent);
                }
            }
            remove
            {
                this.m_CanSrvErrorNumberEvent = (MTBCanSrvErrorNumberEventHandler)Delegate.Remove(this.m_CanSrvErrorNumberEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvErrorNumberEvent == null)
                {
                    this.m_ServerInstance.CanSrvErrorNumberEvent -= new MTBCanSrvErrorNumberEventHandler(this.OnCanSrvErrorNumberEvent);
                }
            }
        }

        public event MTBCanSrvErrorDescriptionEventHandler CanSrvErrorDescriptionEvent
        {
            add
            {
                this.m_CanSrvErrorDescriptionEvent = (MTBCanSrvErrorDescriptionEventHandler) Delegate.Combine(this.m_CanSrvErrorDescriptionEvent, value);
                // The error-description event keeps the same attach-on-first rule.
                if (this.m_ServerInstance != null && m_CanSrvErrorDescriptionEvent == value)
                {
                    this.m_ServerInstance.CanSrvErrorDescriptionEvent += new MTBCanSrvErrorDescriptionEventHandler(this.OnCanSrvErrorDescriptionEvent);
                }
            }
            remove
            {
                this.m_CanSrvErrorDescriptionEvent = (MTBCanSrvErrorDescriptionEventHandler)Delegate.Remove(this.m_CanSrvErrorDescriptionEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvErrorDescriptionEvent == null)
                {
                    this.m_ServerInstance.CanSrvErrorDescriptionEvent -= new MTBCanSrvErrorDescriptionEventHandler(this.OnCanSrvErrorDescriptionEvent);
                }
            }
        }
        
        public event MTBCanSrvErrorEventHandler CanSrvErrorEvent
        {
            add
            {
                this.m_CanSrvErrorEvent = (MTBCanSrvErrorEventHandler) Delegate.Combine(this.m_CanSrvErrorEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvErrorEvent == value)
                {
                    // Attaching here means server CanSrvErrorEvent calls reach OnCanSrvErrorEvent,
                    // which then relays ErrorNbr, PID and sError.
                    this.m_ServerInstance.CanSrvErrorEvent += new MTBCanSrvErrorEventHandler(this.OnCanSrvErrorEvent);
                }
            }
            remove
            {
                this.m_CanSrvErrorEvent = (MTBCanSrvErrorEventHandler) Delegate.Remove(this.m_CanSrvErrorEvent, value);
                if (this.m_ServerInstance != null && m_CanSrvErrorEvent == null)
                {
                    // The forwarder is detached when the last error subscriber leaves while
                    // advised.
                    this.m_ServerInstance.CanSrvErrorEvent -= new MTBCanSrvErrorEventHandler(this.OnCanSrvErrorEvent);
                }
            }
        }

        #region Calls from the event thread wrapper: Wrapper does not await results and will automatically cancel handled events if an error occurs in this handler to ensure event cleanup

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        /// <remarks>
        /// Event is triggered for registered parties to the MTB Configuration that some configuration detail has changed 
        /// </remarks>
        public void OnConfigChangedEvent()
        {
            // The field is read when the server event arrives. Combine and Remove always build new
            // delegate instances, so the value queued or invoked is the subscriber set at that
            // moment, and later subscribe or unsubscribe calls do not change it. Without a worker,
            // handlers run synchronously on the thread that raised the server event, and an
            // exception from a client handler propagates back to that caller.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_ConfigChangedEvent);
            else if (m_ConfigChangedEvent != null)
                m_ConfigChangedEvent();
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnMonitorASCIIEvent( object  MonMode,  short  PortNbr,  object  ErrorStateNbr,  string  stText)
        {
            // The worker gets the arguments in the delegate's parameter order. If the signature
            // changes, keep the Add list and the direct-call list identical.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MonitorASCIIEvent, MonMode, PortNbr, ErrorStateNbr, stText);
            else if(m_MonitorASCIIEvent != null)
                m_MonitorASCIIEvent(MonMode,  PortNbr,  ErrorStateNbr,  stText);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnMonitorMessageEvent( object  MonMode,  short  PortNbr,  string  stTime,  object  MsgType,  short  DestAddr,  short  SourceAddr,  short  CmdClass,  short  CmdNbr,  short  CmdSubNbr,  short  sPID,  object  vData)
        {
            // Eleven arguments are passed both to the worker and to the direct call, and their
            // order must match MTBMonitorMessageEventHandler.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MonitorMessageEvent, MonMode, PortNbr, stTime, MsgType, DestAddr, SourceAddr, CmdClass, CmdNbr, CmdSubNbr, sPID, vData);
            else if(m_MonitorMessageEvent != null)
                m_MonitorMessageEvent(MonMode,  PortNbr,  stTime,  MsgType,  DestAddr,  SourceAddr,  CmdClass,  CmdNbr,  CmdSubNbr,  sPID,  vData);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnMonitorPIDEvent( short  PIDNumber)
        {
            // With no worker and no subscribers, the PID value is dropped without any call.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MonitorPIDEvent, PIDNumber);
            else if(m_MonitorPIDEvent != null)
                m_MonitorPIDEvent(PIDNumber);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnMonitorRawDataEvent( object  MonMode,  short  PortNbr,  string  stTime,  object  vData)
        {
            // The same queue-or-call choice applies, with four arguments in the delegate's order.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_MonitorRawDataEvent, MonMode, PortNbr, stTime, vData);
            else if(m_MonitorRawDataEvent != null)
                m_MonitorRawDataEvent(MonMode,  PortNbr,  stTime,  vData);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvReceivedSyncEvent( object  vData,  short  PID)
        {
            // The Sync forwarder relays vData and PID to the Sync field, not to
            // m_CanSrvReceivedEvent.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvReceivedSyncEvent, vData, PID);
            else if(m_CanSrvReceivedSyncEvent != null)
                m_CanSrvReceivedSyncEvent(vData,  PID);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvReceivedEvent( object  vData)
        {
            // The single vData argument is relayed as received; nothing here inspects or copies
            // it.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvReceivedEvent, vData);
            else if(m_CanSrvReceivedEvent != null)
                m_CanSrvReceivedEvent(vData);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvReceivedCharEvent( short  c)
        {
            // The character arrives as a short and is relayed unchanged.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvReceivedCharEvent, c);
            else if(m_CanSrvReceivedCharEvent != null)
                m_CanSrvReceivedCharEvent(c);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvReceivedCANMessageSyncEvent( object  MsgType,  short  DestAddr,  short  SourceAddr,  short  CmdClass,  short  CmdNbr,  short  CmdSubNbr,  short  PID,  object  vData)
        {
            // This forwarder must read the Sync field. Both CAN-message forwarders have identical
            // parameter lists, so only the field named here separates the two client event
            // streams.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvReceivedCANMessageSyncEvent, MsgType, DestAddr, SourceAddr, CmdClass, CmdNbr, CmdSubNbr, PID, vData);
            else if(m_CanSrvReceivedCANMessageSyncEvent != null)
                m_CanSrvReceivedCANMessageSyncEvent(MsgType,  DestAddr,  SourceAddr,  CmdClass,  CmdNbr,  CmdSubNbr,  PID,  vData);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvReceivedCANMessageEvent( object  MsgType,  short  DestAddr,  short  SourceAddr,  short  CmdClass,  short  CmdNbr,  short  CmdSubNbr,  short  PID,  object  vData)
        {
            // This is the non-Sync counterpart and reads m_CanSrvReceivedCANMessageEvent.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvReceivedCANMessageEvent, MsgType, DestAddr, SourceAddr, CmdClass, CmdNbr, CmdSubNbr, PID, vData);
            else if(m_CanSrvReceivedCANMessageEvent != null)
                m_CanSrvReceivedCANMessageEvent(MsgType,  DestAddr,  SourceAddr,  CmdClass,  CmdNbr,  CmdSubNbr,  PID,  vData);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvErrorNumberEvent( object  ErrorNbr,  short  PID)
        {
            // ErrorNbr is an object and PID a short, relayed in that order.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvErrorNumberEvent, ErrorNbr, PID);
            else if(m_CanSrvErrorNumberEvent != null)
                m_CanSrvErrorNumberEvent(ErrorNbr,  PID);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvErrorEvent( object  ErrorNbr,  short  PID,  string  sError)
        {
            // All three error values are relayed in the order ErrorNbr, PID, sError.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvErrorEvent, ErrorNbr, PID, sError);
            else if(m_CanSrvErrorEvent != null)
                m_CanSrvErrorEvent(ErrorNbr,  PID,  sError);
        }

        /// <summary>
        /// Delegate handler to dispatch the incoming event from the event thread wrapper 
        /// </summary>
        public void OnCanSrvErrorDescriptionEvent( short  PID,  string  sError)
        {
            // The description forwarder passes PID before sError, matching its delegate type.
            if (m_EventQueueWorker != null)
                m_EventQueueWorker.Add(m_CanSrvErrorDescriptionEvent, PID, sError);
            else if(m_CanSrvErrorDescriptionEvent != null)
                m_CanSrvErrorDescriptionEvent(PID,  sError);
        }

        #endregion


        /// <summary>
        /// Called by the clients to relieve them from the necessity of knowing and using the proper Connectionpoint
        /// </summary>
        /// <param name="toAdvise">the interface to connect to -> an IMTBConfiguration of this MTB object</param>
        public override void Advise(object toAdvise)
        {
            // This check runs before the argument is examined. An advised sink therefore throws
            // InvalidOperationException even when passed null.
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            // A null argument leaves the sink unadvised and unchanged.
            if (toAdvise == null)
                throw new ArgumentNullException("toAdvise");

            // The field is assigned only if the cast succeeds. On a wrong type, m_ServerInstance
            // stays null, the sink remains unadvised, and the cast error becomes the inner
            // exception.
            try
            {
                m_ServerInstance = (IMTBConfiguration)toAdvise;
            }
            catch (InvalidCastException icex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type",  icex);
            }

            // The inherited GetEventQueueWorker runs after the server reference is set and before
            // any forwarder is attached, with null as its second argument.
            GetEventQueueWorker(m_ServerInstance, null);

            // Only events that already have local subscribers get a forwarder here; later
            // subscriptions attach through the add accessors, which now see the server set.
            // Example: A subscribed before Advise gets attached here, and B added afterwards only
            // extends the local list.
            if (m_ConfigChangedEvent != null)
                m_ServerInstance.ConfigChangedEvent += new MTBConfigChangedEventHandler(OnConfigChangedEvent);
            if (m_MonitorASCIIEvent != null)
                m_ServerInstance.MonitorASCIIEvent += new MTBMonitorASCIIEventHandler(OnMonitorASCIIEvent);
            if (m_MonitorMessageEvent != null)
                m_ServerInstance.MonitorMessageEvent += new MTBMonitorMessageEventHandler(OnMonitorMessageEvent);
            if (m_MonitorPIDEvent != null)
                m_ServerInstance.MonitorPIDEvent += new MTBMonitorPIDEventHandler(OnMonitorPIDEvent);
            if (m_MonitorRawDataEvent != null)
                m_ServerInstance.MonitorRawDataEvent += new MTBMonitorRawDataEventHandler(OnMonitorRawDataEvent);
            // The CanSrv forwarders are attached in a different order from the declarations. Each
            // is tied to its field by name, not by position.
            if (m_CanSrvErrorDescriptionEvent != null)
                m_ServerInstance.CanSrvErrorDescriptionEvent += new MTBCanSrvErrorDescriptionEventHandler(OnCanSrvErrorDescriptionEvent);
            if (m_CanSrvErrorEvent != null)
                m_ServerInstance.CanSrvErrorEvent += new MTBCanSrvErrorEventHandler(OnCanSrvErrorEvent);
            if (m_CanSrvErrorNumberEvent != null)
                m_ServerInstance.CanSrvErrorNumberEvent += new MTBCanSrvErrorNumberEventHandler(OnCanSrvErrorNumberEvent);
            // This pairs the non-Sync CAN-message field with its forwarder. The next pair does the
            // same for the Sync variant, which has the same delegate type.
            if (m_CanSrvReceivedCANMessageEvent != null)
                m_ServerInstance.CanSrvReceivedCANMessageEvent += new MTBCanSrvReceivedCANMessageEventHandler(OnCanSrvReceivedCANMessageEvent);
            if (m_CanSrvReceivedCANMessageSyncEvent != null)
                m_ServerInstance.CanSrvReceivedCANMessageSyncEvent += new MTBCanSrvReceivedCANMessageEventHandler(OnCanSrvReceivedCANMessageSyncEvent);
            if (m_CanSrvReceivedCharEvent != null)
                m_ServerInstance.CanSrvReceivedCharEvent += new MTBCanSrvReceivedCharEventHandler(OnCanSrvReceivedCharEvent);
            if (m_CanSrvReceivedEvent != null)
                m_ServerInstance.CanSrvReceivedEvent += new MTBCanSrvReceivedEventHandler(OnCanSrvReceivedEvent);
            // After this, each event with subscribers has exactly one forwarder on the server,
            // matching the accessors' attach-on-first rule.
            if (m_CanSrvReceivedSyncEvent != null)
                m_ServerInstance.CanSrvReceivedSyncEvent += new MTBCanSrvReceivedSyncEventHandler(OnCanSrvReceivedSyncEvent);
        }

        /// <summary>
        /// Called by the clients to relieve them from the necessity of knowing and using the proper Connectionpoint
        /// </summary>
        /// <param name="toUnadvise">the interface to disconnect from -> an IMTBConfiguration of this MTB object</param>
        public override void Unadvise(object toUnadvise)
        {
            // Calling Unadvise while not advised returns without error, so calling it again is
            // harmless.
            if (m_ServerInstance == null)
                return;

            // The inherited ReleaseEventQueueWorker runs before any forwarder is detached.
            ReleaseEventQueueWorker();
            // Every forwarder is detached without testing the local fields, unlike Advise, which
            // attaches only those with subscribers.
            m_ServerInstance.ConfigChangedEvent -= new MTBConfigChangedEventHandler(OnConfigChangedEvent);
            m_ServerInstance.MonitorASCIIEvent -= new MTBMonitorASCIIEventHandler(OnMonitorASCIIEvent);
            m_ServerInstance.MonitorMessageEvent -= new MTBMonitorMessageEventHandler(OnMonitorMessageEvent);
            m_ServerInstance.MonitorPIDEvent -= new MTBMonitorPIDEventHandler(OnMonitorPIDEvent);
            m_ServerInstance.MonitorRawDataEvent -= new MTBMonitorRawDataEventHandler(OnMonitorRawDataEvent);
            m_ServerInstance.CanSrvErrorDescriptionEvent -= new MTBCanSrvErrorDescriptionEventHandler(OnCanSrvErrorDescriptionEvent);
            m_ServerInstance.CanSrvErrorEvent -= new MTBCanSrvErrorEventHandler(OnCanSrvErrorEvent);
            m_ServerInstance.CanSrvErrorNumberEvent -= new MTBCanSrvErrorNumberEventHandler(OnCanSrvErrorNumberEvent);
            m_ServerInstance.CanSrvReceivedCANMessageEvent -= new MTBCanSrvReceivedCANMessageEventHandler(OnCanSrvReceivedCANMessageEvent);
            // The Sync server event is detached using its own forwarder, mirroring the pairing in
            // Advise.
            m_ServerInstance.CanSrvReceivedCANMessageSyncEvent -= new MTBCanSrvReceivedCANMessageEventHandler(OnCanSrvReceivedCANMessageSyncEvent);
            m_ServerInstance.CanSrvReceivedCharEvent -= new MTBCanSrvReceivedCharEventHandler(OnCanSrvReceivedCharEvent);
            m_ServerInstance.CanSrvReceivedEvent -= new MTBCanSrvReceivedEventHandler(OnCanSrvReceivedEvent);
            m_ServerInstance.CanSrvReceivedSyncEvent -= new MTBCanSrvReceivedSyncEventHandler(OnCanSrvReceivedSyncEvent);
            // Clearing the reference returns the sink to the unadvised state. Client delegates
            // stay in the fields, so accessor calls from now on only change the local lists. A
            // later Advise reattaches forwarders for whoever is still subscribed.
            m_ServerInstance = null;
        }
    }
}
