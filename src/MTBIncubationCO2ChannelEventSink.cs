using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBIncubationCO2ChannelEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBIncubationCO2ChannelEvents.htm">IMTBIncubationCO2ChannelEvents : IMTBIncubationChannelEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBIncubationCO2ChannelEventSink")]
	[ComSourceInterfaces(typeof(IMTBIncubationCO2ChannelEvents))]
	[Guid("E520279A-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBIncubationCO2ChannelEventSink : MTBEventSink
	{
		/// <summary>
		/// The CO2 channel being listened to; null while not advised.
		/// </summary>
		private Api.IMTBIncubationCO2Channel			m_ServerInstance;
		

		//MTBSaturationChangedEvent
		private MTBIncubationCO2SaturationChangedHandler m_MTBSaturationChangedEvent;
		public event MTBIncubationCO2SaturationChangedHandler MTBSaturationChangedEvent
		{
			add
			{
				// Saved locally first so Advise can hook the server event afterwards.
				m_MTBSaturationChangedEvent += value;
				if(m_ServerInstance != null && m_MTBSaturationChangedEvent == value)
				{
					// The first added handler adds the server subscription, so handlers run once for each
					// notification.
					m_ServerInstance.MTBSaturationChangedEvent += new Api.MTBIncubationCO2SaturationChangedHandler(this.OnSaturationChanged);
				}
				
			}
			remove
			{
				m_MTBSaturationChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBSaturationChangedEvent == null)
				{
					m_ServerInstance.MTBSaturationChangedEvent -= new Api.MTBIncubationCO2SaturationChangedHandler(this.OnSaturationChanged);
				}	
				
			}
		}

		/// <summary>
		/// The saturation type goes to subscribers as received.
		/// </summary>
		public void OnSaturationChanged([In] Api.MTBSaturationType saturationType)
		{
			// Queued calls use the delegate as captured when the event arrived.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBSaturationChangedEvent, saturationType );
			else
				m_MTBSaturationChangedEvent?.Invoke( saturationType );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // Only one server per sink; call Unadvise before advising again.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                m_ServerInstance = (IMTBIncubationCO2Channel)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // The worker must exist before hooking, or early events bypass the queue.
            GetEventQueueWorker(m_ServerInstance);

			// Hooked once if subscribers exist; otherwise the accessor hooks it later.
			if(m_MTBSaturationChangedEvent != null)
			{
				m_ServerInstance.MTBSaturationChangedEvent += new MTBIncubationCO2SaturationChangedHandler(this.OnSaturationChanged);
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

            // Queued delivery stops here, before unhooking.
            ReleaseEventQueueWorker();


			m_ServerInstance.MTBSaturationChangedEvent -= new MTBIncubationCO2SaturationChangedHandler(this.OnSaturationChanged);


			// Local handlers stay so the next Advise reconnects them.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
