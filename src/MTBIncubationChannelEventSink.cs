using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBIncubationChannelEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBIncubationChannelEvents.htm">IMTBIncubationChannelEvents : IMTBDeviceEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBIncubationChannelEventSink")]
	[ComSourceInterfaces(typeof(IMTBIncubationChannelEvents))]
	[Guid("E5202799-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBIncubationChannelEventSink : MTBEventSink
	{
		/// <summary>
		/// The incubation channel being listened to; null means not advised.
		/// </summary>
		private Api.IMTBIncubationChannel			m_ServerInstance;
		

		//MTBOnOffChangedEvent
		private MTBIncubationChannelOnOffChangedHandler m_MTBOnOffChangedEvent;
		public event MTBIncubationChannelOnOffChangedHandler MTBOnOffChangedEvent
		{
			add
			{
				// Kept locally so that Advise can hook the server event later.
				m_MTBOnOffChangedEvent += value;
				if(m_ServerInstance != null && m_MTBOnOffChangedEvent == value)
				{
					// The first client handler adds the server subscription; each notification is
					// relayed once.
					m_ServerInstance.MTBOnOffChangedEvent += new Api.MTBIncubationChannelOnOffChangedHandler(this.OnOnOffChanged);
				}
				
			}
			remove
			{
				// Removes the server subscription once no handler is left.
				m_MTBOnOffChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBOnOffChangedEvent -= new Api.MTBIncubationChannelOnOffChangedHandler(this.OnOnOffChanged);
				}	
				
			}
		}

		//MTBNameChangedEvent
		private MTBIncubationChannelNameChangedHandler m_MTBNameChangedEvent;
		public event MTBIncubationChannelNameChangedHandler MTBNameChangedEvent
		{
			add
			{
				m_MTBNameChangedEvent += value;
				if(m_ServerInstance != null && m_MTBNameChangedEvent == value)
				{
					m_ServerInstance.MTBNameChangedEvent += new Api.MTBIncubationChannelNameChangedHandler(this.OnNameChanged);				
				}
			}
			remove
			{
				m_MTBNameChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBNameChangedEvent == null)
				{
					m_ServerInstance.MTBNameChangedEvent -= new Api.MTBIncubationChannelNameChangedHandler(this.OnNameChanged);					
				}
			}
		}

		/// <summary>
		/// The on/off state is forwarded unchanged.
		/// </summary>
		public void OnOnOffChanged([In] Api.MTBOnOff onOff)
		{
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBOnOffChangedEvent, onOff );
			else
				m_MTBOnOffChangedEvent?.Invoke( onOff );

		} 

		/// <summary>
		/// name is forwarded as received; null is not checked here.
		/// </summary>
		public void OnNameChanged([In] string name)
		{
			// The string is captured with the delegate, so queued delivery uses this value.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBNameChangedEvent, name );
			else
				m_MTBNameChangedEvent?.Invoke( name );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // A second Advise would orphan subscriptions on the first server, so it is refused.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                m_ServerInstance = (IMTBIncubationChannel)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // Created before hooking so early notifications are queued.
            GetEventQueueWorker(m_ServerInstance);

			// Each event hooked once, only if it already has subscribers.
			if(m_MTBOnOffChangedEvent != null)
			{
				m_ServerInstance.MTBOnOffChangedEvent += new MTBIncubationChannelOnOffChangedHandler(this.OnOnOffChanged);
			}
			if(m_MTBNameChangedEvent != null)
			{
				m_ServerInstance.MTBNameChangedEvent += new MTBIncubationChannelNameChangedHandler(this.OnNameChanged);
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

            // Releasing first means notifications arriving during unhooking bypass the queue.
            ReleaseEventQueueWorker();


			m_ServerInstance.MTBOnOffChangedEvent -= new MTBIncubationChannelOnOffChangedHandler(this.OnOnOffChanged);
			m_ServerInstance.MTBNameChangedEvent -= new MTBIncubationChannelNameChangedHandler(this.OnNameChanged);


			// Subscriber lists are kept for a later Advise.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
