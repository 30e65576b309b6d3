/*
 * Relays one objective-protection notification from a bound server object to the subscribers of
 * this sink. Clients subscribe through a custom accessor that keeps their handlers in a private
 * delegate field. After Advise, the first client hooks OnMTBObjectiveProtectionChangedEvent to the
 * server's event and the last one unhooks it. Each notification is queued with the current
 * delegate when a queue worker exists, and is otherwise delivered at once.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ZENLELIO.MTB2011.Api.MTBObjectiveProtectionEventSink")]
	[ComSourceInterfaces(typeof(IMTBObjectiveProtectionEvents))]
    [Guid("E5202883-98DD-45AE-ADE4-28826E877274")]
    public class MTBObjectiveProtectionEventSink : MTBEventSink
	{
		private IMTBObjectiveProtection m_ServerInstance = null;

		public event MTBObjectiveProtectionChangedHandler MTBObjectiveProtectionChangedEvent
		{
			add
			{
				m_MTBObjectiveProtectionChangedEvent += value;

				if (m_ServerInstance != null && m_MTBObjectiveProtectionChangedEvent == value)
				{
					// The first client add also adds the server-side handler, so the server calls
					// OnMTBObjectiveProtectionChangedEvent once for each change.
					m_ServerInstance.MTBObjectiveProtectionChangedEvent +=
						new MTBObjectiveProtectionChangedHandler(OnMTBObjectiveProtectionChangedEvent);
				}
			}
			remove
			{
				m_MTBObjectiveProtectionChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBObjectiveProtectionChangedEvent == null)
				{
					m_ServerInstance.MTBObjectiveProtectionChangedEvent -=
						new MTBObjectiveProtectionChangedHandler(OnMTBObjectiveProtectionChangedEvent);
				}
			}
		}
		private MTBObjectiveProtectionChangedHandler m_MTBObjectiveProtectionChangedEvent = null;

		/// <summary>
		/// The delegate read from the field at this moment is the one that runs, queued or direct.
		/// Clients added after this call therefore miss this notification. Without a worker,
		/// ?.Invoke runs the clients synchronously and skips the call when there are none.
		/// </summary>
		public void OnMTBObjectiveProtectionChangedEvent(System.Boolean active)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBObjectiveProtectionChangedEvent, new object[] { active });
			else
				m_MTBObjectiveProtectionChangedEvent?.Invoke(active);
		}

        public override void Advise(Object toAdvise)
        {
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (toAdvise == null)
                throw new ArgumentNullException(nameof(toAdvise));

            try
            {
                // A failed cast leaves m_ServerInstance null and surfaces as
                // ArgumentOutOfRangeException carrying the cast error.
                m_ServerInstance = (IMTBObjectiveProtection) toAdvise;
            }
            catch (InvalidCastException ex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
            }

            GetEventQueueWorker(m_ServerInstance, null);

            if (m_MTBObjectiveProtectionChangedEvent != null)
            {
                m_ServerInstance.MTBObjectiveProtectionChangedEvent +=
                    new MTBObjectiveProtectionChangedHandler(OnMTBObjectiveProtectionChangedEvent);
            }
        }

        public override void Unadvise(Object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;

            ReleaseEventQueueWorker();

            m_ServerInstance.MTBObjectiveProtectionChangedEvent -= 
                new MTBObjectiveProtectionChangedHandler(OnMTBObjectiveProtectionChangedEvent);
        
            // Clearing the server lets Advise run again. The client field is kept, so the next
            // Advise hooks the server event again if clients remain.
            m_ServerInstance = null;
        }
    }
}
