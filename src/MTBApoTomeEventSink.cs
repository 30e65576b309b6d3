using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBApoTomeEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBApoTomeEvents.htm">IMTBApoTomeEvents : IMTBMicroscopeEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBApoTomeEventSink")]
	[ComSourceInterfaces(typeof(IMTBApoTomeEvents))]
	[Guid("E5202762-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBApoTomeEventSink : MTBEventSink
	{
		/// <summary>
		/// Null until Advise succeeds and again after Unadvise; every accessor and Unadvise use
		/// this as the "connected" flag.
		/// </summary>
		private Api.IMTBApoTome			m_ServerInstance;
		

		//MTBOperationStateChangedEvent
		private MTBApoTomeOperationStateChangedHandler m_MTBOperationStateChangedEvent;
		public event MTBApoTomeOperationStateChangedHandler MTBOperationStateChangedEvent
		{
			add
			{
				// The local list is updated even while not advised, so Advise can later see that
				// subscribers exist and hook the server event.
				m_MTBOperationStateChangedEvent += value;
				if(m_ServerInstance != null && m_MTBOperationStateChangedEvent == value)
				{
					// The first client subscriber adds the server subscription, so the server calls the
					// relay once for each notification.
					m_ServerInstance.MTBOperationStateChangedEvent += new Api.MTBApoTomeOperationStateChangedHandler(this.OnMTBApoTomeOperationStateChangedEvent);
				}
				
			}
			remove
			{
				// Removing a handler that was never added leaves the list unchanged; the server
				// subscription is removed below only when no handler is left.
				m_MTBOperationStateChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBOperationStateChangedEvent == null)
				{
					m_ServerInstance.MTBOperationStateChangedEvent -= new Api.MTBApoTomeOperationStateChangedHandler(this.OnMTBApoTomeOperationStateChangedEvent);
				}	
				
			}
		}

		//MTBGridChangedEvent
		private MTBApoTomeGridChangedHandler m_MTBGridChangedEvent;
		public event MTBApoTomeGridChangedHandler MTBGridChangedEvent
		{
			add
			{
				m_MTBGridChangedEvent += value;
				if(m_ServerInstance != null && m_MTBGridChangedEvent == value)
				{
					m_ServerInstance.MTBGridChangedEvent += new Api.MTBApoTomeGridChangedHandler(this.OnMTBApoTomeGridChangedEvent);				
				}
			}
			remove
			{
				m_MTBGridChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBGridChangedEvent == null)
				{
					m_ServerInstance.MTBGridChangedEvent -= new Api.MTBApoTomeGridChangedHandler(this.OnMTBApoTomeGridChangedEvent);					
				}
			}
		}

		/// <summary>
		/// With a queue worker the notification is handed over and delivered on its thread; without
		/// one it runs on the caller's thread.
		/// </summary>
		public void OnMTBApoTomeOperationStateChangedEvent([In] Api.MTBApoTomeOperationState state)
		{
			// The delegate is read here, so the queued call goes to the subscribers present at the
			// moment the event arrived.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBOperationStateChangedEvent, state );
			else
				m_MTBOperationStateChangedEvent?.Invoke( state );

		} 

		public void OnMTBApoTomeGridChangedEvent([In] double grid)
		{
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBGridChangedEvent, grid );
			else
				m_MTBGridChangedEvent?.Invoke( grid );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // A second Advise without Unadvise would leave the first server's subscriptions in
            // place, so it is refused.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                // A COM object that does not implement this interface fails here and is reported
                // as an out-of-range argument.
                m_ServerInstance = (IMTBApoTome)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // The queue worker must exist before any server event is hooked, or early events would
            // bypass the queue.
            GetEventQueueWorker(m_ServerInstance);

			// Only events with client subscribers are hooked, and once each, however many handlers
			// were added before Advise.
			if(m_MTBOperationStateChangedEvent != null)
			{
				m_ServerInstance.MTBOperationStateChangedEvent += new MTBApoTomeOperationStateChangedHandler(this.OnMTBApoTomeOperationStateChangedEvent);
			}
			if(m_MTBGridChangedEvent != null)
			{
				m_ServerInstance.MTBGridChangedEvent += new MTBApoTomeGridChangedHandler(this.OnMTBApoTomeGridChangedEvent);
			}



        }
            
        /// <summary>
        /// Removes the connection to the server object and unsubscribes from its events.
        /// </summary>
        /// <param name="toUnadvise">The object to disconnect from.</param>
        public override void Unadvise(object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;

            // The worker is released first, so notifications arriving during unhooking are invoked
            // directly.
            ReleaseEventQueueWorker();


			// Removes a single server subscription; extra ones added by the accessors while
			// advised stay registered.
			m_ServerInstance.MTBOperationStateChangedEvent -= new MTBApoTomeOperationStateChangedHandler(this.OnMTBApoTomeOperationStateChangedEvent);
			m_ServerInstance.MTBGridChangedEvent -= new MTBApoTomeGridChangedHandler(this.OnMTBApoTomeGridChangedEvent);


			// Client handlers survive Unadvise and are hooked again by the next Advise.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
