using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBApoTomeServoEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBApoTomeServoEvents.htm">IMTBApoTomeServoEvents : IMTBProxyServerEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBApoTomeServoEventSink")]
	[ComSourceInterfaces(typeof(IMTBApoTomeServoEvents))]
	[Guid("E5202763-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBApoTomeServoEventSink : MTBEventSink
	{
		/// <summary>
		/// Null means not advised; the event accessors only touch the server when this is set.
		/// </summary>
		private Api.IMTBApoTomeServo			m_ServerInstance;
		

		//MTBTriggerPositionListChangedEvent
		private MTBApoTomeServoTriggerPositionListChangedHandler m_MTBTriggerPositionListChangedEvent;
		public event MTBApoTomeServoTriggerPositionListChangedHandler MTBTriggerPositionListChangedEvent
		{
			add
			{
				// Kept even when not advised, so that a later Advise knows to hook the server
				// event.
				m_MTBTriggerPositionListChangedEvent += value;
				if(m_ServerInstance != null && m_MTBTriggerPositionListChangedEvent == value)
				{
					// The first client handler adds the server subscription; each server notification
					// reaches the relay once.
					m_ServerInstance.MTBTriggerPositionListChangedEvent += new Api.MTBApoTomeServoTriggerPositionListChangedHandler(this.OnMTBApoTomeServoTriggerPositionListChangedEvent);
				}
				
			}
			remove
			{
				// The server subscription is removed once no client handler is left.
				m_MTBTriggerPositionListChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBTriggerPositionListChangedEvent == null)
				{
					m_ServerInstance.MTBTriggerPositionListChangedEvent -= new Api.MTBApoTomeServoTriggerPositionListChangedHandler(this.OnMTBApoTomeServoTriggerPositionListChangedEvent);
				}	
				
			}
		}

		//MTBTriggerPositionListPointerChangedEvent
		private MTBApoTomeServoTriggerPositionListPointerChangedHandler m_MTBTriggerPositionListPointerChangedEvent;
		public event MTBApoTomeServoTriggerPositionListPointerChangedHandler MTBTriggerPositionListPointerChangedEvent
		{
			add
			{
				m_MTBTriggerPositionListPointerChangedEvent += value;
				if(m_ServerInstance != null && m_MTBTriggerPositionListPointerChangedEvent == value)
				{
					m_ServerInstance.MTBTriggerPositionListPointerChangedEvent += new Api.MTBApoTomeServoTriggerPositionListPointerChangedHandler(this.OnMTBApoTomeServoTriggerPositionListPointerChangedEvent);				
				}
			}
			remove
			{
				m_MTBTriggerPositionListPointerChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBTriggerPositionListPointerChangedEvent == null)
				{
					m_ServerInstance.MTBTriggerPositionListPointerChangedEvent -= new Api.MTBApoTomeServoTriggerPositionListPointerChangedHandler(this.OnMTBApoTomeServoTriggerPositionListPointerChangedEvent);					
				}
			}
		}

		/// <summary>
		/// The event has no arguments, so only the delegate is queued.
		/// </summary>
		public void OnMTBApoTomeServoTriggerPositionListChangedEvent()
		{
			// A null delegate is still queued when the worker exists; the direct path skips it via
			// the null check.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBTriggerPositionListChangedEvent );
			else
				m_MTBTriggerPositionListChangedEvent?.Invoke(  );

		} 

		/// <summary>
		/// The pointer value is passed through unchanged; its range is set by the server.
		/// </summary>
		public void OnMTBApoTomeServoTriggerPositionListPointerChangedEvent([In] int pointer)
		{
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBTriggerPositionListPointerChangedEvent, pointer );
			else
				m_MTBTriggerPositionListPointerChangedEvent?.Invoke( pointer );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // Advising twice would leak the first server's subscriptions, so it must be undone
            // with Unadvise first.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                // InvalidCastException from the cast is rethrown as ArgumentOutOfRangeException,
                // keeping the cause as inner exception.
                m_ServerInstance = (IMTBApoTomeServo)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // Obtained before hooking events so that the first notification can already be queued.
            GetEventQueueWorker(m_ServerInstance);

			// Subscribed once here even if several client handlers were added while not advised.
			if(m_MTBTriggerPositionListChangedEvent != null)
			{
				m_ServerInstance.MTBTriggerPositionListChangedEvent += new MTBApoTomeServoTriggerPositionListChangedHandler(this.OnMTBApoTomeServoTriggerPositionListChangedEvent);
			}
			if(m_MTBTriggerPositionListPointerChangedEvent != null)
			{
				m_ServerInstance.MTBTriggerPositionListPointerChangedEvent += new MTBApoTomeServoTriggerPositionListPointerChangedHandler(this.OnMTBApoTomeServoTriggerPositionListPointerChangedEvent);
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

            // After release, later notifications run on the server's calling thread.
            ReleaseEventQueueWorker();


			// Removing once balances the single hook from Advise, not the extra hooks added by
			// accessors.
			m_ServerInstance.MTBTriggerPositionListChangedEvent -= new MTBApoTomeServoTriggerPositionListChangedHandler(this.OnMTBApoTomeServoTriggerPositionListChangedEvent);
			m_ServerInstance.MTBTriggerPositionListPointerChangedEvent -= new MTBApoTomeServoTriggerPositionListPointerChangedHandler(this.OnMTBApoTomeServoTriggerPositionListPointerChangedEvent);


			// Local subscriber lists are kept, so a later Advise reconnects them.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
