using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBCoupledZoomEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBCoupledZoomEvents.htm">IMTBCoupledZoomEvents : IMTBDeviceEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBCoupledZoomEventSink")]
	[ComSourceInterfaces(typeof(IMTBCoupledZoomEvents))]
	[Guid("E5202772-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBCoupledZoomEventSink : MTBEventSink
	{
		/// <summary>
		/// The coupled zoom device being listened to; null when not advised.
		/// </summary>
		private Api.IMTBCoupledZoom			m_ServerInstance;
		

		//MTBZoomCouplingChangedEvent
		private MTBCoupledZoomCouplingChangedHandler m_MTBZoomCouplingChangedEvent;
		public event MTBCoupledZoomCouplingChangedHandler MTBZoomCouplingChangedEvent
		{
			add
			{
				// Kept locally so the handler survives across Unadvise and a later Advise.
				m_MTBZoomCouplingChangedEvent += value;
				if(m_ServerInstance != null && m_MTBZoomCouplingChangedEvent == value)
				{
					// The first client handler adds the server subscription, so a notification reaches
					// the relay once.
					m_ServerInstance.MTBZoomCouplingChangedEvent += new Api.MTBCoupledZoomCouplingChangedHandler(this.OnZoomCouplingChanged);
				}
				
			}
			remove
			{
				m_MTBZoomCouplingChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBZoomCouplingChangedEvent == null)
				{
					m_ServerInstance.MTBZoomCouplingChangedEvent -= new Api.MTBCoupledZoomCouplingChangedHandler(this.OnZoomCouplingChanged);
				}	
				
			}
		}

		/// <summary>
		/// The on/off value goes to subscribers as received.
		/// </summary>
		public void OnZoomCouplingChanged([In] Api.MTBOnOff onOff)
		{
			// Queued delivery uses the delegate as it is when the event arrives.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBZoomCouplingChangedEvent, onOff );
			else
				m_MTBZoomCouplingChangedEvent?.Invoke( onOff );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // A sink serves one server object at a time.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                // A wrong COM type is turned into ArgumentOutOfRangeException with the cast error
                // inside.
                m_ServerInstance = (IMTBCoupledZoom)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            GetEventQueueWorker(m_ServerInstance);

			// Hooked once only if handlers were added before Advise.
			if(m_MTBZoomCouplingChangedEvent != null)
			{
				m_ServerInstance.MTBZoomCouplingChangedEvent += new MTBCoupledZoomCouplingChangedHandler(this.OnZoomCouplingChanged);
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

            // Queue released before unhooking, so late notifications run directly.
            ReleaseEventQueueWorker();


			m_ServerInstance.MTBZoomCouplingChangedEvent -= new MTBCoupledZoomCouplingChangedHandler(this.OnZoomCouplingChanged);


			// After this, event accessors no longer reach the server.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
