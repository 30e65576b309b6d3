using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Channel that has UNIQUE channel name. <br/>
    /// This name is composed of a prefix with version information and the process id of the server.
    /// </summary>
    [Guid( "E520279B-98DD-45AE-ADE4-28826E877274" )]
    [ComVisible( false )]
    [ClassInterface( ClassInterfaceType.None )]
    public class UniqueRemotingIpcChannel : IpcChannel
    {
        public UniqueRemotingIpcChannel ()
        {
        }

        /// <summary>
        /// A port name of "0" is replaced by a fresh GUID, so several such channels do not collide.
        /// </summary>
        public UniqueRemotingIpcChannel ( String portName )
            : base( portName == "0" ? Guid.NewGuid().ToString() : portName )
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UniqueRemotingIpcChannel"/> class.
        /// </summary>
        /// <param name="properties"> The properties. </param>
        /// <param name="clientSinkProvider"> The client sink provider. </param>
        /// <param name="serverSinkProvider"> The server sink provider. </param>
        public UniqueRemotingIpcChannel ( IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider )
            : base( CheckProperties( properties ), clientSinkProvider, serverSinkProvider )
        {
        }

        // --- HELPER -------------------------------------------------


        /// <summary>
        /// ?unique channel? <br/>
        /// You cannot register 2 channels with same name. Here we append a guid to make it unique.
        /// </summary>
        /// <param name="properties">The configuration data properties.</param>
        /// <returns>Modified configuration properties.</returns>
        private static IDictionary CheckProperties ( IDictionary properties )
        {
            // The caller's dictionary is changed in place. A non-string "portName" value throws
            // InvalidCastException, and a null dictionary throws.
            if ( properties.Contains( "portName" ) && (string)properties[ "portName" ] == "0" )
            {
                properties[ "portName" ] = Guid.NewGuid().ToString();
            }

            if ( properties.Contains( "authorizedGroup" ) && (string)properties[ "authorizedGroup" ] == "Everyone" )
            {
                // "Everyone" is replaced by the account name of the well-known world SID, because
                // that name differs between Windows languages.
                var id = new SecurityIdentifier( WellKnownSidType.WorldSid, null );
                NTAccount acc = (NTAccount)id.Translate( typeof(NTAccount) );
                properties[ "authorizedGroup" ] = acc.Value;
            }

            return properties;
        }
    }
}
