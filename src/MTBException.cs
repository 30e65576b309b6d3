using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.Serialization;
using log4net;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// MTBExceptions are thrown when an error occurs in one of the MTB components.
    /// <para/>Please use the message combined with the file ./Source/MTB.Api/MTBExceptionCodes.resx to get detailed
    /// information about what the error is and the cause to resolve it.
    /// </summary>
    [Serializable, Guid( "E5202719-98DD-45AE-ADE4-28826E877274" ),
    // dont try to publicComInterface here - will fail for NET->COM, but works for COM->NET. for NET->NET there which is not necessary

    ProgId( "ZENLELIO.MTB2011.Api.MTBException" ), ClassInterface( ClassInterfaceType.None )]
    public class MTBException : ApplicationException
    {
        private static readonly ILog log = LogManager.GetLogger( MethodBase.GetCurrentMethod()?.DeclaringType );

        /// <summary>
        /// Object array for additional information about the exception.
        /// </summary>
        private object[] m_AdditionalInfos;


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        public MTBException ()
        {
            // This is the only constructor that does not call TraceError, so exceptions built this
            // way are never logged.
            HResult = (int)MTBExceptionCode.ErrMTBGeneral;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public MTBException ( string message )
            : base( message )
        {
            // HResult is set before TraceError so the log line shows the code. A code of 0 is not
            // logged.
            HResult = (int)MTBExceptionCode.ErrMTBGeneral;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message">The message string that belongs to this exception.</param>
        /// <param name="additionalInfos">An object array with data for finalization of a message</param>
        public MTBException ( string message, params object[] additionalInfos )
            : base( message )
        {
            HResult = (int)MTBExceptionCode.ErrMTBGeneral;
            // The infos are stored before TraceError, so the logged Message is already formatted.
            // A single Exception or MTBExceptionCode argument binds to the dedicated overloads,
            // not to additionalInfos.
            m_AdditionalInfos = additionalInfos;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public MTBException ( string message, Exception inner )
            : base( message, inner )
        {
            HResult = (int)MTBExceptionCode.ErrMTBGeneral;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message">The inner exception</param>
        /// <param name="inner">The message string that belongs to this exception.</param>
        /// <param name="additionalInfos"> An object array with data for finalization of a message </param>
        public MTBException ( string message, Exception inner, params object[] additionalInfos )
            : base( message, inner )
        {
            HResult = (int)MTBExceptionCode.ErrMTBGeneral;
            m_AdditionalInfos = additionalInfos;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message">The error message of this exception.</param>
        /// <param name="exceptionCode">The error identifier corresponding to the erroneous action.</param>
        public MTBException ( string message, MTBExceptionCode exceptionCode )
            : base( message )
        {
            // ErrorCode returns this value, which is the MTBExceptionCode cast to int.
            HResult = (int)exceptionCode;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message"> The message string that belongs to this exception. </param>
        /// <param name="exceptionCode"> The error identifier corresponding to the erroneous action. </param>
        /// <param name="additionalInfos"> An object array with data for finalization of a message </param>
        public MTBException ( string message, MTBExceptionCode exceptionCode, params object[] additionalInfos )
            : base( message )
        {
            HResult = (int)exceptionCode;
            m_AdditionalInfos = additionalInfos;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class that takes the exception code.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exceptionCode">The exception code.</param>
        /// <param name="inner">The inner.</param>
        public MTBException ( string message, MTBExceptionCode exceptionCode, Exception inner )
            : base( message, inner )
        {
            HResult = (int)exceptionCode;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="message">The inner exception</param>
        /// <param name="exceptionCode">The error code</param>
        /// <param name="inner">The message string that belongs to this exception.</param>
        /// <param name="additionalInfos">An object array with data for finalization of a message </param>
        public MTBException ( string message, MTBExceptionCode exceptionCode, Exception inner, params object[] additionalInfos )
            : base( message, inner )
        {
            HResult = (int)exceptionCode;
            m_AdditionalInfos = additionalInfos;
            TraceError();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBException"/> class.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        protected MTBException ( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                // The key must match the one written in GetObjectData. Data without that key
                // raises an exception here, which leaves the infos null instead of failing
                // deserialization.
                m_AdditionalInfos = (object[])info.GetValue( "AddInfos", typeof(object[]) );
            }
            catch ( Exception )
            {
                m_AdditionalInfos = null;
            }
        }


        /// <summary>
        /// Dump the error code and message to the log file
        /// </summary>
        private void TraceError ()
        {
            try
            {
                // Example: an HResult of 255 is logged as "MTBException 0x000000FF: " followed by
                // the formatted message.
                if ( log.IsErrorEnabled && ErrorCode != 0 )
                {
                    if ( InnerException != null )
                    {
                        log.Error( "MTBException 0x" + HResult.ToString( "X8" ) + ": " + Message, InnerException );
                    }
                    else
                    {
                        log.Error( "MTBException 0x" + HResult.ToString( "X8" ) + ": " + Message );
                    }
                }
            }
            catch ( Exception ex )
            {
                // Failures while logging are caught here, so tracing does not replace the
                // exception being constructed.
                log.Error( "Exception caught while error tracing: " + ex.Message, ex );
            }
        }


        /// <summary>
        /// Implements GetObjectData method of Exception class for serialization in .Net remoting.
        /// </summary>
        /// <param name="info"> A SerializationInfo that holds the serialized object data about the exception being thrown. </param>
        /// <param name="context"> An StreamingContext that contains contextual information about the source or destination. </param>
        // Implement this method to serialize data. The method is called 
        // on serialization.
        [SecurityPermissionAttribute( SecurityAction.Demand, SerializationFormatter = true )]
        public override void GetObjectData ( SerializationInfo info, StreamingContext context )
        {
            // Serialize data from the MTBException class.
            base.GetObjectData( info, context );

            // Add my state information.
            try
            {
                // This key is read back by the serialization constructor. Only the unformatted
                // base message travels with the infos, and the text is formatted again on the
                // other side.
                info.AddValue( "AddInfos", m_AdditionalInfos, typeof(object[]) );
            }
            catch ( Exception ex )
            {
                log.Error( "Exception caught in GetObjectData() in MTBException: " + ex.Message, ex );
            }
        }


        // ---------- PROPERTIES -----------------------------------------------------

        /// <summary>
        /// Gets the message text of this exception.
        /// </summary>
        /// <value> The error message text. </value>
        public override string Message
        {
            get
            {
                string msg = base.Message;

                // Only an empty message reaches this branch, because for a null message the base
                // class supplies its own default text.
                if ( msg.Length == 0 )
                {
                    return "No message text defined.";
                }
                // if the additional info object is filled with objects apply the strings to the message
                if ( m_AdditionalInfos != null && m_AdditionalInfos.Length > 0 )
                {
                    // The text is formatted on every read. Example: "Axis {0} failed" with infos
                    // {"Z"} gives "Axis Z failed". A placeholder index beyond the infos, or a
                    // stray brace, makes this getter throw FormatException.
                    msg = String.Format( msg, m_AdditionalInfos );
                }

                return msg;
            }
        }


        /// <summary>
        /// Gets the error identifier of this exception.
        /// </summary>
        /// <value> The error code. </value>
        public int ErrorCode => HResult;   // get from Exception base
    }
}
