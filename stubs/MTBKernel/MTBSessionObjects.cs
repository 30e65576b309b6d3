// Part of the MTB server stand-in (the real server commands microscope hardware and is not rebuilt here).
// The objects that MTBConnectionCenter hands to a session; members that no job uses throw NotSupportedException.
using System;
using System.Linq;
using ZENLELIO.MTB.Api;

#pragma warning disable CS0067 // events that the stand-in never raises

namespace ZENLELIO.MTB.ClientLayer
{
	/// <summary>
	/// The root of the simulated microscope; it reaches its components by ID.
	/// </summary>
	public class MTBRoot : MTBBaseObject, IMTBRoot
	{
		private readonly IMTBComponent[] m_Components;

		public MTBRoot(params IMTBComponent[] components)
			: base("MTB root", "MTBRoot")
		{
			m_Components = components;
		}

		public event MTBRootConfigChangedHandler MTBConfigChanged;

		public IMTBComponent GetComponent(string ID)
		{
			return m_Components.FirstOrDefault(component => component.ID == ID);
		}

		public int GetDeviceCount() => throw new NotSupportedException();

		public IMTBDevice GetDevice(int n) => throw new NotSupportedException();

		public int GetDeviceCountFullConfig() => throw new NotSupportedException();

		public IMTBDevice GetDeviceFullConfig(int index) => throw new NotSupportedException();

		public IMTBComponent GetComponentFullConfig(string ID) => throw new NotSupportedException();

		public string GetServiceHistoryXML() => throw new NotSupportedException();
	}

	/// <summary>
	/// Maps the unique names of the root's components to their names.
	/// </summary>
	public class MTBUtil : MTBServerObject, IMTBUtil
	{
		private readonly IMTBComponent[] m_Components;

		public MTBUtil(params IMTBComponent[] components)
		{
			m_Components = components;
		}

		public string GetNameFromUniqueName(string uniqueName)
		{
			return m_Components.FirstOrDefault(component => component.UniqueName == uniqueName)?.Name;
		}
	}

	public class MTBFwSettings : MTBServerObject, IMTBFwSettings
	{
	}

	public class MTBMaintenance : MTBServerObject, IMTBMaintenance
	{
		public object GetRTMaintenance() => throw new NotSupportedException();
	}

	/// <summary>
	/// The stand-in has no hardware bus to monitor.
	/// </summary>
	public class MTBMonitor : MTBServerObject, IMTBMonitor
	{
		public bool IsAvailable => false;

		public bool IsEnabled => false;

		public MTBMonitorMessageTypes MessageTypes => throw new NotSupportedException();

		public event MTBMonitorEnabledHandler MTBMonitorEnabledEvent;
		public event MTBMonitorMessageHandler MTBMonitorMessageEvent;

		public void Enable(bool enable) => throw new NotSupportedException();

		public void SendMessage(string message) => throw new NotSupportedException();
	}

	public class MTBConfiguration : MTBServerObject, IMTBConfiguration
	{
		public event MTBConfigChangedEventHandler ConfigChangedEvent;
		public event MTBMonitorASCIIEventHandler MonitorASCIIEvent;
		public event MTBMonitorMessageEventHandler MonitorMessageEvent;
		public event MTBMonitorPIDEventHandler MonitorPIDEvent;
		public event MTBMonitorRawDataEventHandler MonitorRawDataEvent;
		public event MTBCanSrvReceivedCharEventHandler CanSrvReceivedCharEvent;
		public event MTBCanSrvReceivedEventHandler CanSrvReceivedEvent;
		public event MTBCanSrvReceivedSyncEventHandler CanSrvReceivedSyncEvent;
		public event MTBCanSrvReceivedCANMessageEventHandler CanSrvReceivedCANMessageEvent;
		public event MTBCanSrvReceivedCANMessageEventHandler CanSrvReceivedCANMessageSyncEvent;
		public event MTBCanSrvErrorNumberEventHandler CanSrvErrorNumberEvent;
		public event MTBCanSrvErrorDescriptionEventHandler CanSrvErrorDescriptionEvent;
		public event MTBCanSrvErrorEventHandler CanSrvErrorEvent;

		public string ActiveConfigurationDirectory => throw new NotSupportedException();

		public string ReadActiveConfiguration() => throw new NotSupportedException();

		public string ReadConfiguration() => throw new NotSupportedException();

		public void WriteConfiguration(string configuration) => throw new NotSupportedException();

		public string ReadComponents() => throw new NotSupportedException();

		public string ReadUserComponents() => throw new NotSupportedException();

		public void WriteUserComponents(string components) => throw new NotSupportedException();

		public void ConfigChanged() => throw new NotSupportedException();

		public object GetCanServer(string clientID, out string instanceID) => throw new NotSupportedException();

		public void ReleaseCanServer(string clientID, string instanceID) => throw new NotSupportedException();

		public object GetCanServerMonitor(string clientID, out string instanceID) => throw new NotSupportedException();

		public void ReleaseCanServerMonitor(string clientID, string instanceID) => throw new NotSupportedException();

		public string ReadComponentsFile(string filename) => throw new NotSupportedException();

		public void WriteComponentsFile(string contents, string filename) => throw new NotSupportedException();

		public int GetComponentsFileVersion(string filename) => throw new NotSupportedException();

		public int[] GetAlternativeUSBProductIDs(int originalProductID) => throw new NotSupportedException();

		public string GetConfigurationNames(out string[] configurationNames, out string[] microscopeNames) => throw new NotSupportedException();

		public object GetRTConfiguration() => throw new NotSupportedException();

		public void MoveConfigurationFile(string sourceFilename, string destFilename) => throw new NotSupportedException();
	}
}
