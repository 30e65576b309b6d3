using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBIncubationSensorEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBIncubationSensorEvents.htm">IMTBIncubationSensorEvents : IMTBDeviceEvents</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBIncubationSensorEventSink")]
	[ComSourceInterfaces(typeof(IMTBIncubationSensorEvents))]
	[Guid("E5202798-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBIncubationSensorEventSink : MTBEventSink
	{
		/// <summary>
		/// The incubation sensor being listened to; null when not advised.
		/// </summary>
		private Api.IMTBIncubationSensor			m_ServerInstance;
		

		//MTBSensorAvailableChangedEvent
		private MTBIncubationSensorAvailableChangedHandler m_MTBSensorAvailableChangedEvent;
		public event MTBIncubationSensorAvailableChangedHandler MTBSensorAvailableChangedEvent
		{
			add
			{
				// Stored even when not advised so the next Advise can hook the server event.
				m_MTBSensorAvailableChangedEvent += value;
				if(m_ServerInstance != null && m_MTBSensorAvailableChangedEvent == value)
				{
					// The first added handler adds the server subscription, so the relay is called once
					// for each notification.
					m_ServerInstance.MTBSensorAvailableChangedEvent += new Api.MTBIncubationSensorAvailableChangedHandler(this.OnSensorAvailableChanged);
				}
				
			}
			remove
			{
				m_MTBSensorAvailableChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBSensorAvailableChangedEvent == null)
				{
					m_ServerInstance.MTBSensorAvailableChangedEvent -= new Api.MTBIncubationSensorAvailableChangedHandler(this.OnSensorAvailableChanged);
				}	
				
			}
		}

		/// <summary>
		/// available is forwarded as received, either queued or directly.
		/// </summary>
		public void OnSensorAvailableChanged([In] bool available)
		{
			// The delegate is captured now; handlers added later miss this queued call.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBSensorAvailableChangedEvent, available );
			else
				m_MTBSensorAvailableChangedEvent?.Invoke( available );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // Only one server per sink; Unadvise must come first.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                m_ServerInstance = (IMTBIncubationSensor)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // The queue exists before any event is hooked.
            GetEventQueueWorker(m_ServerInstance);

			// Hooked once, only if there are subscribers.
			if(m_MTBSensorAvailableChangedEvent != null)
			{
				m_ServerInstance.MTBSensorAvailableChangedEvent += new MTBIncubationSensorAvailableChangedHandler(this.OnSensorAvailableChanged);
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

            // Queue released first; later events run on the calling thread.
            ReleaseEventQueueWorker();


			m_ServerInstance.MTBSensorAvailableChangedEvent -= new MTBIncubationSensorAvailableChangedHandler(this.OnSensorAvailableChanged);


			// Further add and remove calls affect only the local lists.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
