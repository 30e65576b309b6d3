// Part of the MTB server stand-in (the real server commands microscope hardware and is not rebuilt here).
using System;
using ZENLELIO.MTB.Api;

#pragma warning disable CS0067 // events that the stand-in never raises

namespace ZENLELIO.MTB.ClientLayer
{
	/// <summary>
	/// Name, busy state and the base events of the stand-in's root and components. Monitoring and locking are not simulated.
	/// </summary>
	public abstract class MTBBaseObject : MTBServerObject, IMTBBase
	{
		protected MTBBaseObject(string name, string uniqueName)
		{
			Name = name;
			UniqueName = uniqueName;
		}

		public string Name { get; }

		public string UniqueName { get; }

		public bool ConfigurationHasChanged => false;

		public bool IsBusy { get; private set; }

		public bool HasMonitoring => false;

		public bool IsMonitoring => false;

		public bool IsLocked => false;

		public event MTBBaseErrorHandler MTBErrorEvent;
		public event MTBBaseLockingChangedHandler MTBLockingChangedEvent;
		public event MTBBaseMonitoringChangedHandler MTBMonitoringChangedEvent;
		public event MTBBaseBusyChangedHandler MTBBusyChangedEvent;

		/// <summary>
		/// The stand-in carries out each command before it returns, so it is ready whenever it is asked.
		/// </summary>
		public bool WaitReady(int timeout)
		{
			return !IsBusy;
		}

		public string GetConfiguration() => throw new NotSupportedException();

		public bool StartMonitoring(string clientID) => throw new NotSupportedException();

		public bool StopMonitoring(string clientID) => throw new NotSupportedException();

		public bool IsMonitoringForClient(string clientID) => false;

		public bool Lock(string clientID) => throw new NotSupportedException();

		public bool Unlock(string clientID) => throw new NotSupportedException();

		public bool IsLockedForClient(string clientID) => false;

		protected void SetBusy(bool busy)
		{
			IsBusy = busy;
			Raise(ref MTBBusyChangedEvent, handler => handler(busy));
		}
	}
}
