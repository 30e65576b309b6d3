/*
 * Bridges a component's sensor logging event to the subscribers of this sink: Advise attaches
 * OnMTBSensorLoggingEvent to an IMTBSensorLogging component, Unadvise detaches it, and each health
 * status XML string the component raises is forwarded to MTBSensorLoggingEvent. Advise and
 * Unadvise are meant to be called in pairs on the same component; advising twice subscribes twice,
 * so each event is then forwarded twice.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Event sink for component event IMTBSensorLogging::MTBSensorLoggingEvent.
    /// </summary>
    [ComVisible( false )]
    [Guid( "E5202893-98DD-45AE-ADE4-28826E877274" )]
    public class MTBSensorLoggingEventSink : MTBEventSink
    {
        /// <summary>
        /// Occurs when [MTBSensorLogging [MTB sensor logging event].
        /// </summary>
        public event MTBSensorLoggingEventHandler MTBSensorLoggingEvent;

        /// <summary>
        /// Raises the <see cref="E:MTBSensorLoggingEvent"/> event.
        /// </summary>
        /// <param name="healthStatusXml">The health status XML.</param>
        public void OnMTBSensorLoggingEvent ( string healthStatusXml )
        {
            // With no subscribers the health status is dropped silently.
            if ( MTBSensorLoggingEvent != null )
            {
                MTBSensorLoggingEvent.Invoke( healthStatusXml );
            }
        }

        public override void Advise ( object toAdvise )
        {
            if ( null == toAdvise )
            {
                throw new ArgumentNullException( "toAdvise" );
            }

            // A non-null object that does not implement IMTBSensorLogging is rejected as out of
            // range rather than as null.
            IMTBSensorLogging component = toAdvise as IMTBSensorLogging;
            if ( null == component )
            {
                throw new ArgumentOutOfRangeException( "toAdvise" );
            }

            component.MTBSensorLoggingEvent += OnMTBSensorLoggingEvent;
        }

        public override void Unadvise ( object toUnadvise )
        {
            if ( null == toUnadvise )
            {
                throw new ArgumentNullException( "toUnadvise" );
            }

            // The same checks as Advise apply before detaching.
            IMTBSensorLogging component = toUnadvise as IMTBSensorLogging;
            if ( null == component )
            {
                throw new ArgumentOutOfRangeException( "toUnadvise" );
            }

            component.MTBSensorLoggingEvent -= OnMTBSensorLoggingEvent;
        }
    }
}
