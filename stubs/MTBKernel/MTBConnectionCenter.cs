// Stand-in for the MTB server's connection point: the real server commands microscope hardware and
// is not rebuilt here. It keeps sessions, reports its own values and raises the connection events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ZENLELIO.MTB.Api;

#pragma warning disable CS0067 // events that the stand-in never raises

namespace ZENLELIO.MTB.ClientLayer
{
	/// <summary>
	/// The connection point that MTBConnection talks to, over remoting or in-process.
	/// </summary>
	public class MTBConnectionCenter : MTBServerObject, IMTBConnection, IMTBClientHeartbeat
	{
		private readonly object m_Lock = new object();

		/// <summary>
		/// The IDs of the logged in sessions.
		/// </summary>
		private readonly HashSet<string> m_Sessions = new HashSet<string>();
		private readonly List<string> m_LogEntries = new List<string>();
		private readonly Timer m_HeartbeatTimer;
		private string m_HeartbeatAnswers = "";
		private MTBLoggingLevel m_LoggingLevel = MTBLoggingLevel.Info;
		private string m_ActiveConfigurationFile = "";

		/// <summary>
		/// The objects handed to every session.
		/// </summary>
		private readonly IMTBRoot m_Root;
		private readonly IMTBConfiguration m_Configuration = new MTBConfiguration();
		private readonly IMTBFwSettings m_FwSettings = new MTBFwSettings();
		private readonly IMTBUtil m_Util;
		private readonly IMTBMonitor m_Monitor = new MTBMonitor();
		private readonly IMTBMaintenance m_Maintenance = new MTBMaintenance();

		public MTBConnectionCenter(object objectForInternalUse)
		{
			ID = Guid.NewGuid().ToString();
			var changer = new MTBReflectorChanger();
			m_Root = new MTBRoot(changer);
			m_Util = new MTBUtil(changer);
			m_HeartbeatTimer = new Timer(OnHeartbeatTimer, null, 1000, 1000);
		}

		public string ID { get; }

		public string MTBVersion => GetType().Assembly.GetName().Version.ToString();

		public string MTBBuildVersion
		{
			get
			{
				Version version = GetType().Assembly.GetName().Version;
				return string.Format("V{0:00}-{1:00}-{2:00}", version.Major, version.Minor, version.Build);
			}
		}

		public string MTBServerLocation => Path.GetDirectoryName(GetType().Assembly.Location);

		public string AvailableAssemblies => string.Join(";", Directory.GetFiles(MTBServerLocation, "*.dll").Concat(Directory.GetFiles(MTBServerLocation, "*.exe")).Select(Path.GetFileNameWithoutExtension));

		public string LoadedAssemblies => string.Join(";", AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetName().Name));

		public string InstalledServicePacks => "";

		public bool ConfigurationHasChanged { get; private set; }

		public string[] ServerLoggerEntries
		{
			get { lock (m_Lock) { return m_LogEntries.ToArray(); } }
		}

		public MTBLoggingLevel LoggingLevel
		{
			get { return m_LoggingLevel; }
			set
			{
				m_LoggingLevel = value;
				Raise(ref MTBLoggingLevelChangedEvent, handler => handler(value));
			}
		}

		public string ActiveConfigurationFile
		{
			get { return m_ActiveConfigurationFile; }
			set
			{
				m_ActiveConfigurationFile = value;
				ConfigurationHasChanged = true;
			}
		}

		public event MTBConnectionPossibleHandler MTBConnectionPossibleEvent;
		public event MTBConfigMismatchHandler MTBConfigMismatchEvent;
		public event MTBLoggingLevelChangedEventHandler MTBLoggingLevelChangedEvent;
		public event MTBServerLoggerEventHandler MTBServerLoggerEvent;
		public event MTBConnectionFailedEventHandler MTBConnectionFailedEvent;
		public event MTBConnectionFailedFinishEventHandler MTBConnectionFailedFinishEvent;
		public event MTBClientHeartbeatHandler MTBClientHeartbeat;

		public void Login(string culture, out string ID)
		{
			ID = Guid.NewGuid().ToString();
			lock (m_Lock)
			{
				m_Sessions.Add(ID);
			}
			Log(string.Format("Login of session {0} (culture '{1}').", ID, culture));
		}

		public void Init(string ID)
		{
			lock (m_Lock)
			{
				CheckSession(ID);
			}
			ConfigurationHasChanged = false;
			Log(string.Format("Init of session {0}.", ID));
		}

		public void Logout(string ID)
		{
			lock (m_Lock)
			{
				CheckSession(ID);
				m_Sessions.Remove(ID);
			}
			Log(string.Format("Logout of session {0}.", ID));
		}

		public void Close()
		{
		}

		public IMTBRoot GetRoot(string ID)
		{
			return Session(ID, m_Root);
		}

		public IMTBConfiguration GetConfiguration(string ID)
		{
			return Session(ID, m_Configuration);
		}

		public IMTBFwSettings GetFwSettings(string ID)
		{
			return Session(ID, m_FwSettings);
		}

		public IMTBUtil GetUtil(string ID)
		{
			return Session(ID, m_Util);
		}

		public IMTBMonitor GetMTBMonitor(string ID)
		{
			return Session(ID, m_Monitor);
		}

		public IMTBMaintenance GetMaintenance(string ID)
		{
			return Session(ID, m_Maintenance);
		}

		/// <summary>
		/// Hands a session's object to a logged in session.
		/// </summary>
		private T Session<T>(string id, T sessionObject)
		{
			lock (m_Lock)
			{
				CheckSession(id);
			}
			return sessionObject;
		}

		private void CheckSession(string id)
		{
			if (id == null || !m_Sessions.Contains(id))
			{
				throw new MTBException("The session {0} is not logged in.", MTBExceptionCode.ErrClientNotExists, id);
			}
		}

		/// <summary>
		/// Keeps a log entry and raises it as MTBServerLoggerEvent.
		/// </summary>
		private void Log(string message)
		{
			string entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message;
			lock (m_Lock)
			{
				m_LogEntries.Add(entry);
			}
			Raise(ref MTBServerLoggerEvent, handler => handler(entry));
		}

		/// <summary>
		/// Asks every subscriber for its session ID; logs the answering sessions whenever they change.
		/// </summary>
		private void OnHeartbeatTimer(object state)
		{
			var answers = new List<string>();
			Raise(ref MTBClientHeartbeat, handler =>
			{
				handler(out string clientID);
				answers.Add(clientID);
			});

			string heartbeatAnswers = string.Join(", ", answers);
			if (heartbeatAnswers != m_HeartbeatAnswers)
			{
				m_HeartbeatAnswers = heartbeatAnswers;
				Log(answers.Count == 0 ? "The heartbeat is answered by no session." : "The heartbeat is answered by: " + heartbeatAnswers + ".");
			}
		}
	}
}
