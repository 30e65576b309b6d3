/*
 * Defines what components share: per-client monitoring and locking keyed by a clientID string, a
 * busy state with a timed WaitReady, and events for errors, locking, monitoring and busy changes.
 * The IDispatch sink below delivers those four events with dispatch ids 1 to 4.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	[Guid("E520270E-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBBase : IMTBIdent
    {
		bool StartMonitoring(string clientID);
		bool StopMonitoring(string clientID);
		bool IsMonitoring { get; }
        bool IsMonitoringForClient(string clientID);
        bool Lock(string clientID);
		bool Unlock(string clientID);
		bool IsLocked { get; }
        bool IsLockedForClient(string clientID);
        bool WaitReady(int timeout);
		bool IsBusy { get; }
		event MTBBaseErrorHandler MTBErrorEvent;
		event MTBBaseLockingChangedHandler MTBLockingChangedEvent;
		event MTBBaseMonitoringChangedHandler MTBMonitoringChangedEvent;
		event MTBBaseBusyChangedHandler MTBBusyChangedEvent;
		bool HasMonitoring { get; }
	}

	[Guid("E520270F-98DD-45AE-ADE4-28826E877274")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBBaseEvents
    {
		[DispId(1)]
		void MTBErrorEvent(int code, string msg);

		[DispId(2)]
		void MTBLockingChangedEvent(bool started);

        /// <summary>
        /// Unlike the locking event, the monitoring event also carries a clientID, matching the
        /// per-client StartMonitoring and StopMonitoring calls.
        /// </summary>
        [DispId(3)]
        void MTBMonitoringChangedEvent(bool started, string clientID);

        [DispId(4)]
        void MTBBusyChangedEvent(bool busy);
	}


}
