/*
 * Holds a delegate with its argument array so an event can be raised later, each subscribed
 * handler invoked in turn with the same arguments.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using log4net;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Description of an event with event reference and parameters
    /// </summary>
    public class EventDescription
    {
        private static readonly ILog log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// Gets or sets the queue.
        /// </summary>
        /// <value>
        /// The queue.
        /// </value>
        public EventQueueWorker Queue { get; set; }

        private Delegate m_Event;
        private readonly object[] m_EventArgs;

        public EventDescription (Delegate theEvent, object[] eventArgs)
        {
            m_Event = theEvent;
            m_EventArgs = eventArgs;
        }

        public void RaiseEvent ()
        {
            // Invoking handlers one by one lets a throwing handler be logged without stopping the
            // rest.
            Delegate[] handlers = m_Event.GetInvocationList();

            foreach (Delegate handler in handlers)
            {
                try
                {
                    // The argument array must match the delegate's parameters in count and type.
                    handler.DynamicInvoke(m_EventArgs);
                }
                catch (Exception ex)
                {
                    // Queue must be set before RaiseEvent, since this log line reads Queue.ID.
                    log.ErrorFormat("[" + Queue.ID + "] Exception occurred on DynamicInvoke of MTB event, message: " + ex.Message );
                }
            }
         }

    }

}
