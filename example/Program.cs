/*
 * Runs one client session against an MTB server from start to end: log in, read the server's info,
 * Init, find the reflector changer through the root, move it, then log out and close. Connection
 * events are printed by handlers attached before Login. Changer events are printed by two event
 * sinks advised on the changer. After each step the program waits on the event queue of the object
 * that raised the events before going on. The session ID from Login is passed to Init, GetRoot and
 * Logout.
 */
using System;

namespace ZENLELIO.MTB.Api.Example
{
	/// <summary>
	/// Connects to the MTB server, reads its info, moves the reflector turret and prints the events that arrive.
	/// </summary>
	public static class Program
	{
		private const string ChangerID = "MTBReflectorChanger";

		public static void Main()
		{
			var connection = new MTBConnection();
			connection.MTBServerLoggerEvent += message => Console.WriteLine("  [server log] " + message);
			connection.MTBLoggingLevelChangedEvent += level => Console.WriteLine("  [logging level changed] " + level);

			connection.Login("en-US", out string id);
			Console.WriteLine("Logged in, session ID " + id);
			Console.WriteLine("MTB version:          " + connection.MTBVersion + " (" + connection.MTBBuildVersion + ")");
			Console.WriteLine("Server location:      " + connection.MTBServerLocation);
			Console.WriteLine("Available assemblies: " + connection.AvailableAssemblies);
			Console.WriteLine("Loaded assemblies:    " + connection.LoadedAssemblies);
			Console.WriteLine("Logging level:        " + connection.LoggingLevel);
			connection.Init(id);

			IMTBRoot root = connection.GetRoot(id);
			var changer = (IMTBChanger)root.GetComponent(ChangerID);
			Console.WriteLine("Changer " + changer.Name + " (" + changer.UniqueName + "), position " + changer.Position + " of " + changer.MinPosition + ".." + changer.MaxPosition);

			var changerEvents = new MTBChangerEventSink();
			var baseEvents = new MTBBaseEventSink();
			changerEvents.MTBTargetPositionChangedEvent += position => Console.WriteLine("  [target position] " + position);
			changerEvents.MTBPositionChangedEvent += position => Console.WriteLine("  [position changed] " + position);
			changerEvents.MTBPositionSettledEvent += position => Console.WriteLine("  [position settled] " + position);
			baseEvents.MTBBusyChangedEvent += busy => Console.WriteLine("  [busy] " + busy);
			changerEvents.Advise(changer);
			baseEvents.Advise(changer);

			foreach (short position in new short[] { 3, 5, 9 })
			{
				bool moved = changer.SetPosition(position, MTBCmdSetModes.Synchronous);
				Console.WriteLine("SetPosition(" + position + ") returned " + moved);
				// Lets the sinks print the events of this move before the next move starts, so the
				// output stays in order.
				WaitForQueuedEvents(changer.UniqueName);
			}

			connection.LoggingLevel = MTBLoggingLevel.Debug;
			WaitForQueuedEvents("RemoteMTBConnection");

			// The sinks are detached while the session is still logged in.
			changerEvents.Unadvise(changer);
			baseEvents.Unadvise(changer);
			connection.Logout(id);
			WaitForQueuedEvents("RemoteMTBConnection");
			connection.Close();
			Console.WriteLine("Logged out.");
		}

		/// <summary>
		/// Waits until the events queued for a server object are delivered (a worker exists only for remote objects).
		/// </summary>
		private static void WaitForQueuedEvents(string serverObjectID)
		{
			EventQueueWorker worker = EventQueueWorkerFactory.Instance.GetEventQueueWorker(serverObjectID);
			worker.WaitUntilQueueIsEmpty(5000);
			EventQueueWorkerFactory.Instance.ReleaseEventQueueWorker(worker);
		}
	}
}
