using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	///<summary>
	///Create an instance of this class to advise/unadvise to the IMTBKeyFunctionsEvents connection point in the server.<br></br><font color="#ff0000">Not for SCRIPTING: not accessible from script </font>
	///</summary>
	///<interface href="EventsInterfaces/IMTBKeyFunctionsEvents.htm">IMTBKeyFunctionsEvents :</interface>
	///<nullable><para>A null or (in .NET) Nothing pointer return value indicates an error in the API code or a failed RPC attempt.</para></nullable>
		
		
	[ProgId("ZENLELIO.MTB2011.Api.MTBKeyFunctionsEventSink")]
	[ComSourceInterfaces(typeof(IMTBKeyFunctionsEvents))]
	[Guid("E5202788-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class MTBKeyFunctionsEventSink : MTBEventSink
	{
		/// <summary>
		/// Null means not advised; set by Advise, cleared by Unadvise.
		/// </summary>
		private Api.IMTBKeyFunctions			m_ServerInstance;
		

		//MTBKeyFunctionsExecuteEvent
		private MTBKeyFunctionsExecuteHandler m_MTBKeyFunctionsExecuteEvent;
		public event MTBKeyFunctionsExecuteHandler MTBKeyFunctionsExecuteEvent
		{
			add
			{
				// Added locally even before Advise, so Advise can tell the server event is wanted.
				m_MTBKeyFunctionsExecuteEvent += value;
				if(m_ServerInstance != null && m_MTBKeyFunctionsExecuteEvent == value)
				{
					// The first handler adds the server subscription; each handler then runs once on
					// every key press.
					m_ServerInstance.MTBKeyFunctionsExecuteEvent += new Api.MTBKeyFunctionsExecuteHandler(this.OnKeyFunctionsExecute);
				}
				
			}
			remove
			{
				// The server subscription is dropped once no handler is left.
				m_MTBKeyFunctionsExecuteEvent -= value;
				if(m_ServerInstance != null && m_MTBKeyFunctionsExecuteEvent == null)
				{
					m_ServerInstance.MTBKeyFunctionsExecuteEvent -= new Api.MTBKeyFunctionsExecuteHandler(this.OnKeyFunctionsExecute);
				}	
				
			}
		}

		//MTBKeyFunctionsLabelChangedEvent
		private MTBKeyFunctionsLabelChangedHandler m_MTBKeyFunctionsLabelChangedEvent;
		public event MTBKeyFunctionsLabelChangedHandler MTBKeyFunctionsLabelChangedEvent
		{
			add
			{
				m_MTBKeyFunctionsLabelChangedEvent += value;
				if(m_ServerInstance != null && m_MTBKeyFunctionsLabelChangedEvent == value)
				{
					m_ServerInstance.MTBKeyFunctionsLabelChangedEvent += new Api.MTBKeyFunctionsLabelChangedHandler(this.OnKeyFunctionsLabelChanged);				
				}
			}
			remove
			{
				m_MTBKeyFunctionsLabelChangedEvent -= value;
				if(m_ServerInstance != null && m_MTBKeyFunctionsLabelChangedEvent == null)
				{
					m_ServerInstance.MTBKeyFunctionsLabelChangedEvent -= new Api.MTBKeyFunctionsLabelChangedHandler(this.OnKeyFunctionsLabelChanged);					
				}
			}
		}

		/// <summary>
		/// keyIndex is passed on as sent by the server, with no range check.
		/// </summary>
		public void OnKeyFunctionsExecute([In] int keyIndex)
		{
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBKeyFunctionsExecuteEvent, keyIndex );
			else
				m_MTBKeyFunctionsExecuteEvent?.Invoke( keyIndex );

		} 

		/// <summary>
		/// label is passed on as received; null is not checked here.
		/// </summary>
		public void OnKeyFunctionsLabelChanged([In] int keyIndex, [In] string label)
		{
			// keyIndex and label are queued together so both belong to the same change.
			if ( m_EventQueueWorker != null )
				m_EventQueueWorker.Add( m_MTBKeyFunctionsLabelChangedEvent, keyIndex, label );
			else
				m_MTBKeyFunctionsLabelChangedEvent?.Invoke( keyIndex, label );

		} 


        #region IMTBEventSink Members

        /// <summary>
        /// Creates a connection to the server object and subscribes to its events.
        /// </summary>
        /// <param name="toAdvise">The object to connect to.</param>
        public override void Advise(object toAdvise)
        {
            // Advise twice without Unadvise is refused, keeping one server per sink.
            if (m_ServerInstance != null)
                throw  new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

            if (toAdvise == null)
                throw new System.ArgumentNullException("toAdvise");

            try
            {
                m_ServerInstance = (IMTBKeyFunctions)toAdvise;
            }
            catch (InvalidCastException ice)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ice);
            }
            // The worker is obtained before hooking, so events are queued from the start.
            GetEventQueueWorker(m_ServerInstance);

			// Each event is hooked only when it already has subscribers.
			if(m_MTBKeyFunctionsExecuteEvent != null)
			{
				m_ServerInstance.MTBKeyFunctionsExecuteEvent += new MTBKeyFunctionsExecuteHandler(this.OnKeyFunctionsExecute);
			}
			if(m_MTBKeyFunctionsLabelChangedEvent != null)
			{
				m_ServerInstance.MTBKeyFunctionsLabelChangedEvent += new MTBKeyFunctionsLabelChangedHandler(this.OnKeyFunctionsLabelChanged);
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

            // Released first; notifications after this point are invoked directly.
            ReleaseEventQueueWorker();


			m_ServerInstance.MTBKeyFunctionsExecuteEvent -= new MTBKeyFunctionsExecuteHandler(this.OnKeyFunctionsExecute);
			m_ServerInstance.MTBKeyFunctionsLabelChangedEvent -= new MTBKeyFunctionsLabelChangedHandler(this.OnKeyFunctionsLabelChanged);


			// Handlers stay in the local lists for a later Advise.
			m_ServerInstance = null;
        }
        #endregion
    }	
}
