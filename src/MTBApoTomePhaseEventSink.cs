using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBApoTomePhaseEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBApoTomePhaseEvents.htm">IMTBApoTomePhaseEvents : IMTBProxyServerEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBApoTomePhaseEventSink")]
	[ComSourceInterfaces(typeof(IMTBApoTomePhaseEvents))]
	[Guid("E5202764-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBApoTomePhaseEventSink : MTBEventSink
	{
		/// <summary>
		/// The advised device; null while not connected.
		/// </summary>
		private Api.IMTBApoTomePhase			m_ServerInstance;
		

		//MTBPhaseWobbleChangedEvent
		private MTBApoTomePhaseWobbleChangedHandler m_MTBPhaseWobbleChangedEvent;
		public event MTBApoTomePhaseWobbleChangedHandler MTBPhaseWobbleChangedEvent
		{
			add
			{
				// Stored locally first so Advise can hook the server event later if no server is
				// set yet.
				m_MTBPhaseWobbleChangedEvent += value;
				if(m_ServerInstance != null && m_MTBPhaseWobbleChangedEvent == value)
				{
					// The first added handler adds the server subscription; with two handlers each
					// still fires once per notification.
					m_ServerInstance.MTBPhaseWobbleChangedEvent += new Api.MTBApoTomePhaseWobbleChangedHandler(this.OnMTBPhaseWobbleChangedEvent);
				}
				
			}
			remove
			{
				m_MTBPhaseWobbleChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBPhaseWobbleChangedEvent == null)
				{
					m_ServerInstance.MTBPhaseWobbleChangedEvent -= new Api.MTBApoTomePhaseWobbleChangedHandler(this.OnMTBPhaseWobbleChangedEvent);
				}	
				
			}
		}

		/// <summary>
		/// speed, minPosition and maxPosition are forwarded unchanged as one notification, in this
		/// order.
		/// </summary>
		public void OnMTBPhaseWobbleChangedEvent([In] int speed, [In] double minPosition, [In] double maxPosition)
		{
			// The three arguments are captured together so a queued call sees the values of this
			// notification.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBPhaseWobbleChangedEvent, speed, minPosition, maxPosition );
			else
				m_MTBPhaseWobbleChangedEvent?.Invoke( speed, minPosition, maxPosition );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // Refuses a second Advise so subscriptions to the current server are not lost.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                m_ServerInstance = (IMTBApoTomePhase)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // The queue must be set up before hooking, or the first events would go directly to
            // subscribers.
            GetEventQueueWorker(m_ServerInstance);

			// Without subscribers the server event is not hooked at all; adding one later hooks it
			// through the accessor.
			if(m_MTBPhaseWobbleChangedEvent != null)
			{
				m_ServerInstance.MTBPhaseWobbleChangedEvent += new MTBApoTomePhaseWobbleChangedHandler(this.OnMTBPhaseWobbleChangedEvent);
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

            // Stops queued delivery before the server events are unhooked.
            ReleaseEventQueueWorker();


			m_ServerInstance.MTBPhaseWobbleChangedEvent -= new MTBApoTomePhaseWobbleChangedHandler(this.OnMTBPhaseWobbleChangedEvent);


			// Clearing this makes later add and remove calls stay local.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
