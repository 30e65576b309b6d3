using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Configuration;
using log4net;

// for remoting
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// "One-for-all" connection point between API and MTB Server. This class is a COM visible interface for MTB's com budy BegLib in native code, too.
    /// </summary>
    [Guid( "E5202716-98DD-45AE-ADE4-28826E877274" )]
    [ProgId( "ZENLELIO.MTB2011.Api.MTBConnection" )]
    [ClassInterface( ClassInterfaceType.None )]
    public class MTBConnection : IMTBConnection
    {
        private static readonly ILog log = LogManager.GetLogger( MethodBase.GetCurrentMethod()?.DeclaringType );

        private readonly IMTBConnection m_RemoteMTBConnection;
        private readonly IMTBClientHeartbeat m_RemoteMTBHeartbeat;

        private readonly MTBClientHeartbeatEventSink m_ClientHeartbeatEvent;
        private readonly MTBConnectionEventSink m_ConnectionEvent;


        private string m_ID;

        /// <summary>
        /// Assembly redirect locker
        /// </summary>
        private static readonly object AssemblyRedirectLocker = new object();


        /// <summary>
        /// Constructor for the family
        /// </summary>
        public MTBConnection () : this( null ) { }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objectForInternalUse">own ProxyObject for backward reference to up proxy (MTBSetup).</param>
        public MTBConnection ( Object objectForInternalUse )
        {
            // ID stays empty until Login stores the identifier the server returns. Until then,
            // heartbeat replies carry the empty value.
            m_ID = "";
            // A missing or unparsable ExecMode falls back to 0. Only 99 selects in-process
            // execution; every other value uses remoting.
            int execMode = 0;

            // Get application settings ( ExecMode ).
            try
            {
                // Get application configuration setting from .config file
                string execModeSetting = ConfigurationManager.AppSettings["ExecMode"];
                if ( execModeSetting != null )
                {
                    execMode = int.Parse( execModeSetting );
                }
            }
            catch
            {
                execMode = 0;
            }

            // get version (if not built as .dll or .exe, the path has to be set explicitly in .net.config => .. type, Assembly ||| "../MTBConnection....." )
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            if ( null != objectForInternalUse )
            {
                // A non-null objectForInternalUse forces in-process mode, whatever the configured
                // ExecMode is.
                execMode = 99;  // internal execution - because otherwise DLR would throw an excpetion.
            }
            if ( execMode == 99 )
            {
                // inproc Execution
                Type inprocType = Type.GetType( string.Format( "ZENLELIO.MTB.ClientLayer.MTBConnectionCenter, MTBKernel, Version={0}, Culture=neutral, PublicKeyToken=39820acb30580488", version ), true );
                // Throws if MTBKernel with exactly this assembly's version cannot be loaded,
                // because throwOnError is true. objectForInternalUse is passed as the only
                // constructor argument.
                m_RemoteMTBConnection = (IMTBConnection)Activator.CreateInstance( inprocType, new Object[] { objectForInternalUse } );
                // The same in-process object also serves as the heartbeat source. The cast throws
                // if that object does not implement IMTBClientHeartbeat.
                m_RemoteMTBHeartbeat = (IMTBClientHeartbeat)m_RemoteMTBConnection;
            }

            else
            {
                // remoting execution
                bool registeredChannel = false;

                // Channels are registered process-wide, and a second channel with the same name
                // cannot be registered. Later connections in the same process therefore reuse the
                // existing "uniqueIpc" channel.
                foreach ( IChannel ch in ChannelServices.RegisteredChannels )
                {
                    if ( ch is UniqueRemotingIpcChannel && ch.ChannelName == "uniqueIpc" )
                    {
                        registeredChannel = true;
                        break;
                    }
                }

                if ( !registeredChannel )
                {
                    var properties = new Hashtable();
                    // A fresh GUID as port name keeps this client's callback port distinct from
                    // other processes. The authorized group is the current user, so only processes
                    // running under that identity may connect to it.
                    properties["portName"] = Guid.NewGuid().ToString();
                    properties["name"] = "uniqueIpc";
                    properties["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
                    properties["typeFilterLevel"] = "Full";

                    var formatterProperties = new Hashtable();
                    // Full filter level lets delegates and object references be deserialized. The
                    // event subscriptions made through Advise and Login send those across the
                    // channel.
                    formatterProperties["typeFilterLevel"] = "Full";

                    // The custom sinks sit after the binary formatters in each chain, and they
                    // receive the same channel properties.
                    var clientProvider = new BinaryClientFormatterSinkProvider( formatterProperties, null ) {
                        Next = new MTBClientChannelSinkProvider( properties, null )
                    };
                    var serverProvider = new BinaryServerFormatterSinkProvider( formatterProperties, null ) {
                        Next = new MTBServerChannelSinkProvider( properties, null )
                    };

                    ChannelServices.RegisterChannel( new UniqueRemotingIpcChannel( properties, clientProvider, serverProvider ), false );
                }

                string uri = string.Format( "ipc://MTBServer_{0}.{1}.{2}/MTBServer", version.Major, version.Minor, version.Build );
                Type server = Type.GetType( string.Format( "ZENLELIO.MTB.Api.IMTBConnection, MTBApi, Version={0}, Culture=neutral, PublicKeyToken=39820acb30580488", version ), true );
                // GetObject only builds a proxy and makes no call to the server. An unreachable
                // server first shows up at Advise below.
                m_RemoteMTBConnection = (IMTBConnection)Activator.GetObject( server, uri );

                if ( m_RemoteMTBConnection == null )
                {
                    throw new MTBException( "Cannot connect to MTB: Creating proxy failed." );
                }

                server = Type.GetType( string.Format( "ZENLELIO.MTB.Api.IMTBClientHeartbeat, MTBApi, Version={0}, Culture=neutral, PublicKeyToken=39820acb30580488", version ), true );
                // The same URI serves both interfaces, since they are views of one server object.
                m_RemoteMTBHeartbeat = (IMTBClientHeartbeat)Activator.GetObject( server, uri );

                if ( m_RemoteMTBHeartbeat == null )
                {
                    throw new MTBException( "Cannot connect to MTB: Creating proxy failed." );
                }
            }

            if ( m_RemoteMTBConnection == null )
            {
                throw new MTBException( "Not possible to connect to MTB server (inproc/remoting start failed).", MTBExceptionCode.ErrServerConnectionFailed );
            }

            // The heartbeat sink is created here but is hooked up only in Login.
            m_ClientHeartbeatEvent = new MTBClientHeartbeatEventSink();
            try
            {
                m_ConnectionEvent = new MTBConnectionEventSink();
                // This is the first call across the channel, so a server that is not running fails
                // here. The failure is rethrown as ErrServerConnectionFailed with the cause
                // attached.
                m_ConnectionEvent.Advise( m_RemoteMTBConnection );
                m_ConnectionEvent.MTBConnectionPossibleEvent += OnConnectionPossible;
                m_ConnectionEvent.MTBConfigMismatchEvent += OnConfigurationMismatch;
                m_ConnectionEvent.MTBLoggingLevelChangedEvent += OnLoggingLevelChanged;
                m_ConnectionEvent.MTBServerLoggerEvent += OnMTBServerLoggerEvent;
                m_ConnectionEvent.MTBConnectionFailedEvent += OnMTBConnectionFailedEvent;
                m_ConnectionEvent.MTBConnectionFailedFinishEvent += OnMTBConnectionFailedFinishEvent;
            }
            catch ( Exception ex )
            {
                throw new MTBException( "Not possible to connect to MTB server (which is possibly not running).", MTBExceptionCode.ErrServerConnectionFailed, ex );
            }
        }


        /// <summary>
        /// Gets or sets the logging level.
        /// </summary>
        /// <value> The logging level. </value>
        public MTBLoggingLevel LoggingLevel
        {
            // Every property here is a remote call forwarded to the server and can throw remoting
            // errors.
            get { return m_RemoteMTBConnection.LoggingLevel; }
            set { m_RemoteMTBConnection.LoggingLevel = value; }
        }

        /// <summary>
        /// Gets or sets the active configuration file.
        /// </summary>
        /// <value> The active configuration file. </value>
        public string ActiveConfigurationFile
        {
            get { return m_RemoteMTBConnection.ActiveConfigurationFile; }
            set { m_RemoteMTBConnection.ActiveConfigurationFile = value; }
        }


        /// <summary>
        /// Gets the installed service packs.
        /// </summary>
        /// <value> The installed service packs. </value>
        public string InstalledServicePacks => m_RemoteMTBConnection.InstalledServicePacks;

        /// <summary>
        /// Gets the server logger entries.
        /// </summary>
        /// <value> The server logger entries. </value>
        public string[] ServerLoggerEntries => m_RemoteMTBConnection.ServerLoggerEntries;

        /// <summary>
        /// Get Unique ID
        /// </summary>
        /// <value>GUID</value>
        public string ID => m_ID;

        /// <summary>
        /// Gets MTB Version Info
        /// </summary>
        /// <value>Verion Info</value>
        public string MTBVersion => m_RemoteMTBConnection.MTBVersion;

        /// <summary>
        /// Gets the MTB build version (e.g. V03-00-15).
        /// </summary>
        /// <value>MTB Build Version</value>
        public string MTBBuildVersion => m_RemoteMTBConnection.MTBBuildVersion;

        /// <summary>
        /// Gets the MTB installation directory (full path).
        /// </summary>
        /// <value>MTB server installation directory.</value>
        public string MTBServerLocation => m_RemoteMTBConnection.MTBServerLocation;

        /// <summary>
        /// Gets the list of assemblies available on the server.
        /// </summary>
        /// <value>A string containing the available assemblies in the server delimited by ';'.</value>
        public string AvailableAssemblies => m_RemoteMTBConnection.AvailableAssemblies;

        /// <summary>
        /// Gets the list of assemblies loaded by the server.
        /// </summary>
        /// <value>A string containing the loaded assemblies in the server; delimited by ';'.</value>
        public string LoadedAssemblies => m_RemoteMTBConnection.LoadedAssemblies;

        /// <summary>
        /// True if config data has changed since last Init.
        /// </summary>
        /// <value><c>true</c> if [configuration has changed]; otherwise, <c>false</c>.</value>
        public bool ConfigurationHasChanged => m_RemoteMTBConnection.ConfigurationHasChanged;


        /// <summary>
        /// Occurs when [on level logging changed].
        /// </summary>
        public event MTBLoggingLevelChangedEventHandler MTBLoggingLevelChangedEvent;

        /// <summary>
        /// Occurs when [MTB connection possible].
        /// </summary>
        public event MTBConnectionPossibleHandler MTBConnectionPossibleEvent;

        /// <summary>
        /// Occurs when [MTB configuration mismatch].
        /// </summary>
        public event MTBConfigMismatchHandler MTBConfigMismatchEvent;

        /// <summary>
        /// Occurs when the Server disposes objects.
        /// </summary>
        public event MTBServerLoggerEventHandler MTBServerLoggerEvent;

        /// <summary>
        /// Occurs when [MTB connection failed].
        /// </summary>
        public event MTBConnectionFailedEventHandler MTBConnectionFailedEvent;

        /// <summary>
        /// Occurs when [MTB connection failed fisnish].
        /// </summary>
        public event MTBConnectionFailedFinishEventHandler MTBConnectionFailedFinishEvent;


        private void OnHeartbeat ( out string clientID )
        {
            // The server polls clients through the heartbeat, and this client answers with its
            // login ID.
            clientID = m_ID;
        }

        private void OnConnectionPossible ()
        {
            // Subscribers are optional, so with none attached the server event is simply dropped.
            MTBConnectionPossibleEvent?.Invoke();
        }

        private void OnConfigurationMismatch (string[] componentNames)
        {
            MTBConfigMismatchEvent?.Invoke(componentNames);
        }

        private void OnLoggingLevelChanged ( MTBLoggingLevel newLoggingLevel )
        {
            MTBLoggingLevelChangedEvent?.Invoke( newLoggingLevel );
        }

        private void OnMTBServerLoggerEvent ( string logMessage )
        {
            MTBServerLoggerEvent?.Invoke( logMessage );
        }

        private void OnMTBConnectionFailedEvent ( MTBException exception )
        {
            MTBConnectionFailedEvent?.Invoke( exception );
        }

        private void OnMTBConnectionFailedFinishEvent ( MTBException exception )
        {
            MTBConnectionFailedFinishEvent?.Invoke( exception );
        }


        /// <summary>
        /// Login: Get the connection to the api
        /// </summary>
        /// <param name="culture">language culture</param>
        /// <param name="id">server-wide unique identifier of client api</param>
        public void Login ( string culture, out string id )
        {
            m_RemoteMTBConnection.Login( culture, out id );
            // m_ID is set only after the server accepts the login. If Login throws, neither m_ID
            // nor the heartbeat subscription is changed.
            m_ID = id;

            // The local handler is attached before the remote subscription, so the first heartbeat
            // that arrives already gets an answer. Each call to Login adds one more subscription.
            m_ClientHeartbeatEvent.MTBClientHeartbeat += OnHeartbeat;
            m_RemoteMTBHeartbeat.MTBClientHeartbeat += m_ClientHeartbeatEvent.OnClientHeartbeat;
        }


        /// <summary>
        /// Logout: End the connection to the api
        /// </summary>
        /// <param name="id"></param>
        public void Logout ( string id )
        {
            // This undoes Login in reverse order, so the remote side stops sending before the
            // local answer is removed. m_ID keeps its last value.
            m_RemoteMTBHeartbeat.MTBClientHeartbeat -= m_ClientHeartbeatEvent.OnClientHeartbeat;
            m_ClientHeartbeatEvent.MTBClientHeartbeat -= OnHeartbeat;

            m_RemoteMTBConnection.Logout( id );
        }


        /// <summary>
        /// Init: Instances all components (except keeps 'em uninitialized)
        /// </summary>
        /// <param name="id"></param>
        public void Init ( string id )
        {
            m_RemoteMTBConnection.Init( id );
        }


        /// <summary>
        /// Close the connection to the host - e.g. for shutting down the client's app.
        /// </summary>
        public void Close ()
        {
            // Close detaches only the connection events. Logout has to be called separately to end
            // the heartbeat and the server session.
            if ( m_ConnectionEvent != null )
            {
                m_ConnectionEvent.MTBConnectionPossibleEvent -= OnConnectionPossible;
                m_ConnectionEvent.MTBConfigMismatchEvent -= OnConfigurationMismatch;
                m_ConnectionEvent.MTBLoggingLevelChangedEvent -= OnLoggingLevelChanged;
                m_ConnectionEvent.MTBServerLoggerEvent -= OnMTBServerLoggerEvent;
                m_ConnectionEvent.MTBConnectionFailedEvent -= OnMTBConnectionFailedEvent;
                m_ConnectionEvent.MTBConnectionFailedFinishEvent -= OnMTBConnectionFailedFinishEvent;
                m_ConnectionEvent.Unadvise( m_RemoteMTBConnection );
            }
        }


        /// <summary>
        /// Get the MTB root component.
        /// </summary>
        /// <param name="id"></param>
        public IMTBRoot GetRoot ( string id )
        {
            // id has to be the value returned by Login.
            return m_RemoteMTBConnection.GetRoot( id );
        }


        /// <summary>
        /// Get an interface to the active configuration.
        /// </summary>
        /// <param name="id"></param>
        public IMTBConfiguration GetConfiguration ( string id )
        {
            return m_RemoteMTBConnection.GetConfiguration( id );
        }

        /// <summary>
        /// Get an interface to the base settings of BeObf firmware.
        /// </summary>
        public IMTBFwSettings GetFwSettings ( string id )
        {
            return m_RemoteMTBConnection.GetFwSettings(id);
        }

        /// <summary>
        /// Get interface UTIL
        /// </summary>
        /// <param name="id"></param>
        public IMTBUtil GetUtil ( string id )
        {
            return m_RemoteMTBConnection.GetUtil( id );
        }

        /// <summary>
        /// GetMTBMonitor
        /// </summary>
        /// <param name="id"></param>
        public IMTBMonitor GetMTBMonitor ( string id )
        {
            return m_RemoteMTBConnection.GetMTBMonitor( id );
        }


        /// <summary>
        /// GetMaintenance
        /// </summary>
        /// <param name="id"></param>
        public IMTBMaintenance GetMaintenance ( string id )
        {
            return m_RemoteMTBConnection.GetMaintenance( id );
        }
    }
}
