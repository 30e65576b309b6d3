/*
 * Gives clients access to configuration text and files and to the CAN server. Configuration and
 * component data are read and written as strings. Server and monitor objects are obtained per
 * client together with an out instance ID and are released with that same pair. Configuration
 * changes, monitor traffic, and CAN server messages and errors arrive as events through the
 * IDispatch sink below.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E520270A-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBConfiguration
  {
    String ReadActiveConfiguration();
    String ReadConfiguration();
    void WriteConfiguration(String configuration);
    String ReadComponents();
    String ReadUserComponents();
    void WriteUserComponents(String components);
    void ConfigChanged();

    /// <summary>
    /// GetCanServer returns an untyped object and an instance ID; pass the clientID and that
    /// instance ID to ReleaseCanServer when done, and release monitor objects the same way.
    /// </summary>
    object GetCanServer(String clientID, out String instanceID);
    void ReleaseCanServer(String clientID, string instanceID);

    event MTBConfigChangedEventHandler ConfigChangedEvent;

    object GetCanServerMonitor(String clientID, out String instanceID);
    void ReleaseCanServerMonitor(String clientID, String instanceID);
    event MTBMonitorASCIIEventHandler MonitorASCIIEvent;
    event MTBMonitorMessageEventHandler MonitorMessageEvent;
    event MTBMonitorPIDEventHandler MonitorPIDEvent;
    event MTBMonitorRawDataEventHandler MonitorRawDataEvent;

    event MTBCanSrvReceivedCharEventHandler CanSrvReceivedCharEvent;
    event MTBCanSrvReceivedEventHandler CanSrvReceivedEvent;
    event MTBCanSrvReceivedSyncEventHandler CanSrvReceivedSyncEvent;
    event MTBCanSrvReceivedCANMessageEventHandler CanSrvReceivedCANMessageEvent;
    /// <summary>
    /// The plain and sync CAN message events share one handler type, so one method can serve both.
    /// </summary>
    event MTBCanSrvReceivedCANMessageEventHandler CanSrvReceivedCANMessageSyncEvent;
    event MTBCanSrvErrorNumberEventHandler CanSrvErrorNumberEvent;
    event MTBCanSrvErrorDescriptionEventHandler CanSrvErrorDescriptionEvent;
    event MTBCanSrvErrorEventHandler CanSrvErrorEvent;
    String ReadComponentsFile(String filename);
    void WriteComponentsFile(String contents,String filename);
    int  GetComponentsFileVersion(string filename);
    int[] GetAlternativeUSBProductIDs(int originalProductID);

    /// <summary>
    /// The configuration and microscope names come back through two out arrays, separate from the
    /// string return value.
    /// </summary>
    string GetConfigurationNames(out string[] configurationNames,out string[] microscopeNames);

    object GetRTConfiguration();
    
    string ActiveConfigurationDirectory { get; }
    void MoveConfigurationFile(string sourceFilename, string destFilename);
  }
  [Guid("E52027A9-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBConfigurationEvents
    {
		/// <summary>
		/// Dispatch ids 1 to 13 fix each event's slot for late-bound COM clients; several events
		/// carry untyped object arguments whose contents the signatures leave open.
		/// </summary>
		[DispId(1)]
		void ConfigChangedEvent();
		[DispId(2)]
		void MonitorASCIIEvent(object MonMode, short PortNbr, object ErrorStateNbr, string stText);
		[DispId(3)]
		void MonitorMessageEvent(object MonMode, short PortNbr, string stTime, 
                                object MsgType, short DestAddr, short SourceAddr, short CmdClass, short CmdNbr, short CmdSubNbr, short sPID, object vData);
		[DispId(4)]
		void MonitorPIDEvent(short PIDNumber);
		[DispId(5)]
		void MonitorRawDataEvent(object MonMode, short PortNbr, string stTime, object vData);
		[DispId(6)]
		void CanSrvReceivedCharEvent(short c);
		[DispId(7)]
		void CanSrvReceivedEvent(object vData);
		[DispId(8)]
		void CanSrvReceivedSyncEvent(object vData, short PID);
		[DispId(9)]
		void CanSrvReceivedCANMessageEvent(
					object MsgType, short DestAddr, short SourceAddr, short CmdClass, short CmdNbr, 
					short CmdSubNbr, short PID, object vData);
		/// <summary>
		/// This sync variant takes the same parameters as dispatch id 9.
		/// </summary>
		[DispId(10)]
		void CanSrvReceivedCANMessageSyncEvent(
					object MsgType, short DestAddr, short SourceAddr, short CmdClass, short CmdNbr, 
					short CmdSubNbr, short PID, object vData);
		[DispId(11)]
		void CanSrvErrorNumberEvent(object ErrorNbr,  short PID);
		[DispId(12)]
		void CanSrvErrorDescriptionEvent(  short PID,string sError);
		[DispId(13)]
		void CanSrvErrorEvent(object ErrorNbr, short PID, string sError);

	}
}
